namespace 合杰DPM设备配置工具Winform
{
    partial class FormDPM_Advance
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.RdbDpmMode1 = new System.Windows.Forms.RadioButton();
            this.RdbDpmMode2 = new System.Windows.Forms.RadioButton();
            this.RdbDpmMode3 = new System.Windows.Forms.RadioButton();
            this.RdbDpmMode4 = new System.Windows.Forms.RadioButton();
            this.RdbDpmMode5 = new System.Windows.Forms.RadioButton();
            this.RdbDpmMode8 = new System.Windows.Forms.RadioButton();
            this.RdbDpmMode7 = new System.Windows.Forms.RadioButton();
            this.RdbDpmMode6 = new System.Windows.Forms.RadioButton();
            this.RdbDpmMode0 = new System.Windows.Forms.RadioButton();
            this.BtnAutoSelect = new System.Windows.Forms.Button();
            this.LabFindSuccess = new System.Windows.Forms.Label();
            this.LabDecodeTimeOut = new System.Windows.Forms.Label();
            this.TxbDecodeTimeout = new System.Windows.Forms.TextBox();
            this.LabTimeoutMs = new System.Windows.Forms.Label();
            this.LabFindFailed = new System.Windows.Forms.Label();
            this.BtnDecodeTimeout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RdbDpmMode1
            // 
            this.RdbDpmMode1.AutoSize = true;
            this.RdbDpmMode1.Location = new System.Drawing.Point(12, 9);
            this.RdbDpmMode1.Name = "RdbDpmMode1";
            this.RdbDpmMode1.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode1.TabIndex = 0;
            this.RdbDpmMode1.Text = "DPM模式1";
            this.RdbDpmMode1.UseVisualStyleBackColor = true;
            this.RdbDpmMode1.CheckedChanged += new System.EventHandler(this.RdbDpmMode1_CheckedChanged);
            // 
            // RdbDpmMode2
            // 
            this.RdbDpmMode2.AutoSize = true;
            this.RdbDpmMode2.Location = new System.Drawing.Point(106, 9);
            this.RdbDpmMode2.Name = "RdbDpmMode2";
            this.RdbDpmMode2.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode2.TabIndex = 1;
            this.RdbDpmMode2.Text = "DPM模式2";
            this.RdbDpmMode2.UseVisualStyleBackColor = true;
            this.RdbDpmMode2.CheckedChanged += new System.EventHandler(this.RdbDpmMode2_CheckedChanged);
            // 
            // RdbDpmMode3
            // 
            this.RdbDpmMode3.AutoSize = true;
            this.RdbDpmMode3.Location = new System.Drawing.Point(201, 9);
            this.RdbDpmMode3.Name = "RdbDpmMode3";
            this.RdbDpmMode3.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode3.TabIndex = 2;
            this.RdbDpmMode3.Text = "DPM模式3";
            this.RdbDpmMode3.UseVisualStyleBackColor = true;
            this.RdbDpmMode3.CheckedChanged += new System.EventHandler(this.RdbDpmMode3_CheckedChanged);
            // 
            // RdbDpmMode4
            // 
            this.RdbDpmMode4.AutoSize = true;
            this.RdbDpmMode4.Location = new System.Drawing.Point(12, 66);
            this.RdbDpmMode4.Name = "RdbDpmMode4";
            this.RdbDpmMode4.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode4.TabIndex = 3;
            this.RdbDpmMode4.Text = "DPM模式4";
            this.RdbDpmMode4.UseVisualStyleBackColor = true;
            this.RdbDpmMode4.CheckedChanged += new System.EventHandler(this.RdbDpmMode4_CheckedChanged);
            // 
            // RdbDpmMode5
            // 
            this.RdbDpmMode5.AutoSize = true;
            this.RdbDpmMode5.Location = new System.Drawing.Point(106, 66);
            this.RdbDpmMode5.Name = "RdbDpmMode5";
            this.RdbDpmMode5.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode5.TabIndex = 4;
            this.RdbDpmMode5.Text = "DPM模式5";
            this.RdbDpmMode5.UseVisualStyleBackColor = true;
            this.RdbDpmMode5.CheckedChanged += new System.EventHandler(this.RdbDpmMode5_CheckedChanged);
            // 
            // RdbDpmMode8
            // 
            this.RdbDpmMode8.AutoSize = true;
            this.RdbDpmMode8.Location = new System.Drawing.Point(106, 124);
            this.RdbDpmMode8.Name = "RdbDpmMode8";
            this.RdbDpmMode8.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode8.TabIndex = 5;
            this.RdbDpmMode8.Text = "DPM模式8";
            this.RdbDpmMode8.UseVisualStyleBackColor = true;
            this.RdbDpmMode8.CheckedChanged += new System.EventHandler(this.RdbDpmMode8_CheckedChanged);
            // 
            // RdbDpmMode7
            // 
            this.RdbDpmMode7.AutoSize = true;
            this.RdbDpmMode7.Location = new System.Drawing.Point(12, 124);
            this.RdbDpmMode7.Name = "RdbDpmMode7";
            this.RdbDpmMode7.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode7.TabIndex = 6;
            this.RdbDpmMode7.Text = "DPM模式7";
            this.RdbDpmMode7.UseVisualStyleBackColor = true;
            this.RdbDpmMode7.CheckedChanged += new System.EventHandler(this.RdbDpmMode7_CheckedChanged);
            // 
            // RdbDpmMode6
            // 
            this.RdbDpmMode6.AutoSize = true;
            this.RdbDpmMode6.Location = new System.Drawing.Point(201, 66);
            this.RdbDpmMode6.Name = "RdbDpmMode6";
            this.RdbDpmMode6.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode6.TabIndex = 7;
            this.RdbDpmMode6.Text = "DPM模式6";
            this.RdbDpmMode6.UseVisualStyleBackColor = true;
            this.RdbDpmMode6.CheckedChanged += new System.EventHandler(this.RdbDpmMode6_CheckedChanged);
            // 
            // RdbDpmMode0
            // 
            this.RdbDpmMode0.AutoSize = true;
            this.RdbDpmMode0.Checked = true;
            this.RdbDpmMode0.Location = new System.Drawing.Point(201, 124);
            this.RdbDpmMode0.Name = "RdbDpmMode0";
            this.RdbDpmMode0.Size = new System.Drawing.Size(71, 16);
            this.RdbDpmMode0.TabIndex = 8;
            this.RdbDpmMode0.TabStop = true;
            this.RdbDpmMode0.Text = "DPM模式0";
            this.RdbDpmMode0.UseVisualStyleBackColor = true;
            this.RdbDpmMode0.CheckedChanged += new System.EventHandler(this.RdbDpmMode0_CheckedChanged);
            // 
            // BtnAutoSelect
            // 
            this.BtnAutoSelect.Location = new System.Drawing.Point(73, 188);
            this.BtnAutoSelect.Name = "BtnAutoSelect";
            this.BtnAutoSelect.Size = new System.Drawing.Size(143, 43);
            this.BtnAutoSelect.TabIndex = 9;
            this.BtnAutoSelect.Text = "开启自动训练选择";
            this.BtnAutoSelect.UseVisualStyleBackColor = true;
            this.BtnAutoSelect.Click += new System.EventHandler(this.BtnAutoSelect_Click);
            // 
            // LabFindSuccess
            // 
            this.LabFindSuccess.AutoSize = true;
            this.LabFindSuccess.ForeColor = System.Drawing.Color.Lime;
            this.LabFindSuccess.Location = new System.Drawing.Point(221, 202);
            this.LabFindSuccess.Name = "LabFindSuccess";
            this.LabFindSuccess.Size = new System.Drawing.Size(65, 12);
            this.LabFindSuccess.TabIndex = 10;
            this.LabFindSuccess.Text = "训练成功！";
            this.LabFindSuccess.Visible = false;
            // 
            // LabDecodeTimeOut
            // 
            this.LabDecodeTimeOut.AutoSize = true;
            this.LabDecodeTimeOut.Location = new System.Drawing.Point(22, 239);
            this.LabDecodeTimeOut.Name = "LabDecodeTimeOut";
            this.LabDecodeTimeOut.Size = new System.Drawing.Size(83, 12);
            this.LabDecodeTimeOut.TabIndex = 11;
            this.LabDecodeTimeOut.Text = "解码超时时间:";
            // 
            // TxbDecodeTimeout
            // 
            this.TxbDecodeTimeout.Location = new System.Drawing.Point(110, 235);
            this.TxbDecodeTimeout.Name = "TxbDecodeTimeout";
            this.TxbDecodeTimeout.Size = new System.Drawing.Size(67, 21);
            this.TxbDecodeTimeout.TabIndex = 12;
            this.TxbDecodeTimeout.Text = "20";
            this.TxbDecodeTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabTimeoutMs
            // 
            this.LabTimeoutMs.AutoSize = true;
            this.LabTimeoutMs.Location = new System.Drawing.Point(182, 238);
            this.LabTimeoutMs.Name = "LabTimeoutMs";
            this.LabTimeoutMs.Size = new System.Drawing.Size(29, 12);
            this.LabTimeoutMs.TabIndex = 13;
            this.LabTimeoutMs.Text = "0 ms";
            // 
            // LabFindFailed
            // 
            this.LabFindFailed.AutoSize = true;
            this.LabFindFailed.ForeColor = System.Drawing.Color.Red;
            this.LabFindFailed.Location = new System.Drawing.Point(9, 202);
            this.LabFindFailed.Name = "LabFindFailed";
            this.LabFindFailed.Size = new System.Drawing.Size(65, 12);
            this.LabFindFailed.TabIndex = 14;
            this.LabFindFailed.Text = "训练失败！";
            this.LabFindFailed.Visible = false;
            // 
            // BtnDecodeTimeout
            // 
            this.BtnDecodeTimeout.Location = new System.Drawing.Point(213, 233);
            this.BtnDecodeTimeout.Name = "BtnDecodeTimeout";
            this.BtnDecodeTimeout.Size = new System.Drawing.Size(61, 23);
            this.BtnDecodeTimeout.TabIndex = 15;
            this.BtnDecodeTimeout.Text = "设置";
            this.BtnDecodeTimeout.UseVisualStyleBackColor = true;
            this.BtnDecodeTimeout.Click += new System.EventHandler(this.BtnDecodeTimeout_Click);
            // 
            // FormDPM_Advance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.BtnDecodeTimeout);
            this.Controls.Add(this.LabFindFailed);
            this.Controls.Add(this.LabTimeoutMs);
            this.Controls.Add(this.TxbDecodeTimeout);
            this.Controls.Add(this.LabDecodeTimeOut);
            this.Controls.Add(this.LabFindSuccess);
            this.Controls.Add(this.BtnAutoSelect);
            this.Controls.Add(this.RdbDpmMode0);
            this.Controls.Add(this.RdbDpmMode6);
            this.Controls.Add(this.RdbDpmMode7);
            this.Controls.Add(this.RdbDpmMode8);
            this.Controls.Add(this.RdbDpmMode5);
            this.Controls.Add(this.RdbDpmMode4);
            this.Controls.Add(this.RdbDpmMode3);
            this.Controls.Add(this.RdbDpmMode2);
            this.Controls.Add(this.RdbDpmMode1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormDPM_Advance";
            this.Text = "DPM高级设置";
            this.Load += new System.EventHandler(this.DPM_Advance_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton RdbDpmMode1;
        private System.Windows.Forms.RadioButton RdbDpmMode2;
        private System.Windows.Forms.RadioButton RdbDpmMode3;
        private System.Windows.Forms.RadioButton RdbDpmMode4;
        private System.Windows.Forms.RadioButton RdbDpmMode5;
        private System.Windows.Forms.RadioButton RdbDpmMode8;
        private System.Windows.Forms.RadioButton RdbDpmMode7;
        private System.Windows.Forms.RadioButton RdbDpmMode6;
        private System.Windows.Forms.RadioButton RdbDpmMode0;
        private System.Windows.Forms.Button BtnAutoSelect;
        private System.Windows.Forms.Label LabFindSuccess;
        private System.Windows.Forms.Label LabDecodeTimeOut;
        private System.Windows.Forms.TextBox TxbDecodeTimeout;
        private System.Windows.Forms.Label LabTimeoutMs;
        private System.Windows.Forms.Label LabFindFailed;
        private System.Windows.Forms.Button BtnDecodeTimeout;
    }
}
