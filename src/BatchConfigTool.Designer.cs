namespace 合杰DPM设备配置工具Winform
{
    partial class BatchConfigTool
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchConfigTool));
            this.LabBatchConfigPath = new System.Windows.Forms.Label();
            this.TxbBatchConfigPath = new System.Windows.Forms.TextBox();
            this.BtnBatchConfigPath = new System.Windows.Forms.Button();
            this.LabBatchDeviceState = new System.Windows.Forms.Label();
            this.BtnStartDownload = new System.Windows.Forms.Button();
            this.ChbAutoDownLoad = new System.Windows.Forms.CheckBox();
            this.LabDownLoadProgress = new System.Windows.Forms.Label();
            this.PgbBatchCurrentProg = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // LabBatchConfigPath
            // 
            this.LabBatchConfigPath.AutoSize = true;
            this.LabBatchConfigPath.Location = new System.Drawing.Point(13, 26);
            this.LabBatchConfigPath.Name = "LabBatchConfigPath";
            this.LabBatchConfigPath.Size = new System.Drawing.Size(59, 12);
            this.LabBatchConfigPath.TabIndex = 0;
            this.LabBatchConfigPath.Text = "配置文件:";
            // 
            // TxbBatchConfigPath
            // 
            this.TxbBatchConfigPath.Location = new System.Drawing.Point(73, 22);
            this.TxbBatchConfigPath.Name = "TxbBatchConfigPath";
            this.TxbBatchConfigPath.Size = new System.Drawing.Size(199, 21);
            this.TxbBatchConfigPath.TabIndex = 1;
            // 
            // BtnBatchConfigPath
            // 
            this.BtnBatchConfigPath.Location = new System.Drawing.Point(278, 21);
            this.BtnBatchConfigPath.Name = "BtnBatchConfigPath";
            this.BtnBatchConfigPath.Size = new System.Drawing.Size(32, 23);
            this.BtnBatchConfigPath.TabIndex = 2;
            this.BtnBatchConfigPath.Text = "•••";
            this.BtnBatchConfigPath.UseVisualStyleBackColor = true;
            this.BtnBatchConfigPath.Click += new System.EventHandler(this.BtnBatchConfigPath_Click);
            // 
            // LabBatchDeviceState
            // 
            this.LabBatchDeviceState.AutoSize = true;
            this.LabBatchDeviceState.Location = new System.Drawing.Point(12, 94);
            this.LabBatchDeviceState.Name = "LabBatchDeviceState";
            this.LabBatchDeviceState.Size = new System.Drawing.Size(59, 12);
            this.LabBatchDeviceState.TabIndex = 3;
            this.LabBatchDeviceState.Text = "设备状态:";
            // 
            // BtnStartDownload
            // 
            this.BtnStartDownload.Location = new System.Drawing.Point(73, 127);
            this.BtnStartDownload.Name = "BtnStartDownload";
            this.BtnStartDownload.Size = new System.Drawing.Size(180, 48);
            this.BtnStartDownload.TabIndex = 4;
            this.BtnStartDownload.Text = "下载配置";
            this.BtnStartDownload.UseVisualStyleBackColor = true;
            this.BtnStartDownload.Click += new System.EventHandler(this.BtnStartDownload_Click);
            // 
            // ChbAutoDownLoad
            // 
            this.ChbAutoDownLoad.AutoSize = true;
            this.ChbAutoDownLoad.Location = new System.Drawing.Point(238, 94);
            this.ChbAutoDownLoad.Name = "ChbAutoDownLoad";
            this.ChbAutoDownLoad.Size = new System.Drawing.Size(72, 16);
            this.ChbAutoDownLoad.TabIndex = 5;
            this.ChbAutoDownLoad.Text = "自动下载";
            this.ChbAutoDownLoad.UseVisualStyleBackColor = true;
            this.ChbAutoDownLoad.CheckedChanged += new System.EventHandler(this.ChbAutoDownLoad_CheckedChanged);
            // 
            // LabDownLoadProgress
            // 
            this.LabDownLoadProgress.AutoSize = true;
            this.LabDownLoadProgress.Location = new System.Drawing.Point(13, 62);
            this.LabDownLoadProgress.Name = "LabDownLoadProgress";
            this.LabDownLoadProgress.Size = new System.Drawing.Size(59, 12);
            this.LabDownLoadProgress.TabIndex = 6;
            this.LabDownLoadProgress.Text = "当前进度:";
            // 
            // PgbBatchCurrentProg
            // 
            this.PgbBatchCurrentProg.Location = new System.Drawing.Point(73, 56);
            this.PgbBatchCurrentProg.Name = "PgbBatchCurrentProg";
            this.PgbBatchCurrentProg.Size = new System.Drawing.Size(199, 23);
            this.PgbBatchCurrentProg.TabIndex = 7;
            // 
            // BatchConfigTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 187);
            this.Controls.Add(this.PgbBatchCurrentProg);
            this.Controls.Add(this.LabDownLoadProgress);
            this.Controls.Add(this.ChbAutoDownLoad);
            this.Controls.Add(this.BtnStartDownload);
            this.Controls.Add(this.LabBatchDeviceState);
            this.Controls.Add(this.BtnBatchConfigPath);
            this.Controls.Add(this.TxbBatchConfigPath);
            this.Controls.Add(this.LabBatchConfigPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BatchConfigTool";
            this.Text = "DPM设备批量配置工具";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LabBatchConfigPath;
        private System.Windows.Forms.TextBox TxbBatchConfigPath;
        private System.Windows.Forms.Button BtnBatchConfigPath;
        private System.Windows.Forms.Label LabBatchDeviceState;
        private System.Windows.Forms.Button BtnStartDownload;
        private System.Windows.Forms.CheckBox ChbAutoDownLoad;
        private System.Windows.Forms.Label LabDownLoadProgress;
        private System.Windows.Forms.ProgressBar PgbBatchCurrentProg;
    }
}
