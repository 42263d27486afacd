namespace 合杰DPM设备配置工具Winform
{
    partial class ExtraState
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
            // components is null unless the designer added components. When disposing is false,
            // managed objects are left alone and only the base class cleans up.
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
            this.LabTrigCMDName = new System.Windows.Forms.Label();
            this.LabTrigCMD = new System.Windows.Forms.Label();
            this.LabTrigKeepTimeName = new System.Windows.Forms.Label();
            this.TxbTrigKeepTime = new System.Windows.Forms.TextBox();
            this.BtnTrigKeepTime = new System.Windows.Forms.Button();
            this.LabDataPrefix = new System.Windows.Forms.Label();
            this.TxbDataPrefix = new System.Windows.Forms.TextBox();
            this.BtnDataPrefix = new System.Windows.Forms.Button();
            this.BtnDataSuffix = new System.Windows.Forms.Button();
            this.TxbDataSuffix = new System.Windows.Forms.TextBox();
            this.LabDataSuffix = new System.Windows.Forms.Label();
            this.LabRfInfo = new System.Windows.Forms.Label();
            this.TxbRfInfo = new System.Windows.Forms.TextBox();
            this.BtnRfInfo = new System.Windows.Forms.Button();
            this.LabStringEof = new System.Windows.Forms.Label();
            this.CobStringEof = new System.Windows.Forms.ComboBox();
            this.CobSerchLevel = new System.Windows.Forms.ComboBox();
            this.LabSerchLevel = new System.Windows.Forms.Label();
            this.LabLowContrast = new System.Windows.Forms.Label();            
            this.LabExtraTrigSw = new System.Windows.Forms.Label();
            this.RdbFleshData = new System.Windows.Forms.RadioButton();
            this.RdbAlowChange = new System.Windows.Forms.RadioButton();
            this.LabMsSShow = new System.Windows.Forms.Label();
            this.ChbDataPrefix = new System.Windows.Forms.CheckBox();
            this.ChbDataSuffix = new System.Windows.Forms.CheckBox();
            this.ChbRfInfo = new System.Windows.Forms.CheckBox();
            this.ChbLowContrast = new System.Windows.Forms.CheckBox();
            this.ChbExtraTrig = new System.Windows.Forms.CheckBox();
            this.PanEditMode = new System.Windows.Forms.Panel();
            this.LabTips = new System.Windows.Forms.Label();
            this.PanEditMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabTrigCMDName
            // 
            this.LabTrigCMDName.AutoSize = true;
            this.LabTrigCMDName.Location = new System.Drawing.Point(9, 12);
            this.LabTrigCMDName.Name = "LabTrigCMDName";
            this.LabTrigCMDName.Size = new System.Drawing.Size(95, 12);
            this.LabTrigCMDName.TabIndex = 0;
            this.LabTrigCMDName.Text = "自定义触发指令:";
            // 
            // LabTrigCMD
            // 
            this.LabTrigCMD.AutoSize = true;
            this.LabTrigCMD.Location = new System.Drawing.Point(101, 12);
            this.LabTrigCMD.Name = "LabTrigCMD";
            this.LabTrigCMD.Size = new System.Drawing.Size(41, 12);
            this.LabTrigCMD.TabIndex = 1;
            this.LabTrigCMD.Text = "无设置";
            this.LabTrigCMD.DoubleClick += new System.EventHandler(this.LabTrigCMD_DoubleClick);
            // 
            // LabTrigKeepTimeName
            // 
            this.LabTrigKeepTimeName.AutoSize = true;
            this.LabTrigKeepTimeName.Location = new System.Drawing.Point(10, 40);
            this.LabTrigKeepTimeName.Name = "LabTrigKeepTimeName";
            this.LabTrigKeepTimeName.Size = new System.Drawing.Size(83, 12);
            this.LabTrigKeepTimeName.TabIndex = 2;
            this.LabTrigKeepTimeName.Text = "单次读码时长:";
            // 
            // TxbTrigKeepTime
            // 
            this.TxbTrigKeepTime.Location = new System.Drawing.Point(102, 36);
            this.TxbTrigKeepTime.Name = "TxbTrigKeepTime";
            this.TxbTrigKeepTime.Size = new System.Drawing.Size(47, 21);
            this.TxbTrigKeepTime.TabIndex = 3;
            this.TxbTrigKeepTime.Text = "2000";
            // 
            // BtnTrigKeepTime
            // 
            this.BtnTrigKeepTime.Location = new System.Drawing.Point(262, 34);
            this.BtnTrigKeepTime.Name = "BtnTrigKeepTime";
            this.BtnTrigKeepTime.Size = new System.Drawing.Size(50, 23);
            this.BtnTrigKeepTime.TabIndex = 4;
            this.BtnTrigKeepTime.Text = "修改";
            this.BtnTrigKeepTime.UseVisualStyleBackColor = true;
            this.BtnTrigKeepTime.Click += new System.EventHandler(this.BtnTrigKeepTime_Click);
            // 
            // LabDataPrefix
            // 
            this.LabDataPrefix.AutoSize = true;
            this.LabDataPrefix.Location = new System.Drawing.Point(10, 68);
            this.LabDataPrefix.Name = "LabDataPrefix";
            this.LabDataPrefix.Size = new System.Drawing.Size(59, 12);
            this.LabDataPrefix.TabIndex = 5;
            this.LabDataPrefix.Text = "条码前缀:";
            // 
            // TxbDataPrefix
            // 
            this.TxbDataPrefix.Location = new System.Drawing.Point(102, 64);
            this.TxbDataPrefix.MaxLength = 15;
            this.TxbDataPrefix.Name = "TxbDataPrefix";
            this.TxbDataPrefix.Size = new System.Drawing.Size(156, 21);
            this.TxbDataPrefix.TabIndex = 6;
            // 
            // BtnDataPrefix
            // 
            this.BtnDataPrefix.Location = new System.Drawing.Point(262, 63);
            this.BtnDataPrefix.Name = "BtnDataPrefix";
            this.BtnDataPrefix.Size = new System.Drawing.Size(50, 23);
            this.BtnDataPrefix.TabIndex = 7;
            this.BtnDataPrefix.Text = "修改";
            this.BtnDataPrefix.UseVisualStyleBackColor = true;
            this.BtnDataPrefix.Click += new System.EventHandler(this.BtnDataPrefix_Click);
            // 
            // BtnDataSuffix
            // 
            this.BtnDataSuffix.Location = new System.Drawing.Point(262, 92);
            this.BtnDataSuffix.Name = "BtnDataSuffix";
            this.BtnDataSuffix.Size = new System.Drawing.Size(50, 23);
            this.BtnDataSuffix.TabIndex = 10;
            this.BtnDataSuffix.Text = "修改";
            this.BtnDataSuffix.UseVisualStyleBackColor = true;
            this.BtnDataSuffix.Click += new System.EventHandler(this.BtnDataSuffix_Click);
            // 
            // TxbDataSuffix
            // 
            this.TxbDataSuffix.Location = new System.Drawing.Point(102, 93);
            this.TxbDataSuffix.MaxLength = 15;
            this.TxbDataSuffix.Name = "TxbDataSuffix";
            this.TxbDataSuffix.Size = new System.Drawing.Size(156, 21);
            this.TxbDataSuffix.TabIndex = 9;
            // 
            // LabDataSuffix
            // 
            this.LabDataSuffix.AutoSize = true;
            this.LabDataSuffix.Location = new System.Drawing.Point(9, 97);
            this.LabDataSuffix.Name = "LabDataSuffix";
            this.LabDataSuffix.Size = new System.Drawing.Size(59, 12);
            this.LabDataSuffix.TabIndex = 8;
            this.LabDataSuffix.Text = "条码后缀:";
            // 
            // LabRfInfo
            // 
            this.LabRfInfo.AutoSize = true;
            this.LabRfInfo.Location = new System.Drawing.Point(9, 126);
            this.LabRfInfo.Name = "LabRfInfo";
            this.LabRfInfo.Size = new System.Drawing.Size(83, 12);
            this.LabRfInfo.TabIndex = 11;
            this.LabRfInfo.Text = "读码失败返回:";
            // 
            // TxbRfInfo
            // 
            this.TxbRfInfo.Location = new System.Drawing.Point(102, 123);
            this.TxbRfInfo.MaxLength = 15;
            this.TxbRfInfo.Name = "TxbRfInfo";
            this.TxbRfInfo.Size = new System.Drawing.Size(156, 21);
            this.TxbRfInfo.TabIndex = 12;
            // 
            // BtnRfInfo
            // 
            this.BtnRfInfo.Location = new System.Drawing.Point(262, 122);
            this.BtnRfInfo.Name = "BtnRfInfo";
            this.BtnRfInfo.Size = new System.Drawing.Size(50, 23);
            this.BtnRfInfo.TabIndex = 13;
            this.BtnRfInfo.Text = "修改";
            this.BtnRfInfo.UseVisualStyleBackColor = true;
            this.BtnRfInfo.Click += new System.EventHandler(this.BtnRfInfo_Click);
            // 
            // LabStringEof
            // 
            this.LabStringEof.AutoSize = true;
            this.LabStringEof.Location = new System.Drawing.Point(10, 156);
            this.LabStringEof.Name = "LabStringEof";
            this.LabStringEof.Size = new System.Drawing.Size(71, 12);
            this.LabStringEof.TabIndex = 14;
            this.LabStringEof.Text = "条码结束符:";
            // 
            // CobStringEof
            // 
            this.CobStringEof.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CobStringEof.FormattingEnabled = true;
            this.CobStringEof.Items.AddRange(new object[] {
            "无",
            "CR",
            "TAB",
            "CRLF"});
            this.CobStringEof.Location = new System.Drawing.Point(102, 153);
            this.CobStringEof.Name = "CobStringEof";
            this.CobStringEof.Size = new System.Drawing.Size(65, 20);
            this.CobStringEof.TabIndex = 15;
            this.CobStringEof.SelectedIndexChanged += new System.EventHandler(this.CobStringEof_SelectedIndexChanged);
            // 
            // CobSerchLevel
            // 
            this.CobSerchLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CobSerchLevel.FormattingEnabled = true;
            this.CobSerchLevel.Items.AddRange(new object[] {
            "正常等级",
            "一级精度",
            "二级精度"});
            this.CobSerchLevel.Location = new System.Drawing.Point(102, 183);
            this.CobSerchLevel.Name = "CobSerchLevel";
            this.CobSerchLevel.Size = new System.Drawing.Size(65, 20);
            this.CobSerchLevel.TabIndex = 17;
            this.CobSerchLevel.SelectedIndexChanged += new System.EventHandler(this.CobSerchLevel_SelectedIndexChanged);
            // 
            // LabSerchLevel
            // 
            this.LabSerchLevel.AutoSize = true;
            this.LabSerchLevel.Location = new System.Drawing.Point(10, 186);
            this.LabSerchLevel.Name = "LabSerchLevel";
            this.LabSerchLevel.Size = new System.Drawing.Size(71, 12);
            this.LabSerchLevel.TabIndex = 16;
            this.LabSerchLevel.Text = "DM搜索精度:";
            // 
            // LabLowContrast
            // 
            this.LabLowContrast.AutoSize = true;
            this.LabLowContrast.Location = new System.Drawing.Point(10, 216);
            this.LabLowContrast.Name = "LabLowContrast";
            this.LabLowContrast.Size = new System.Drawing.Size(83, 12);
            this.LabLowContrast.TabIndex = 18;
            this.LabLowContrast.Text = "低对比度增强:";
            // 
            // LabExtraTrigSw
            // 
            this.LabExtraTrigSw.AutoSize = true;
            this.LabExtraTrigSw.Location = new System.Drawing.Point(11, 246);
            this.LabExtraTrigSw.Name = "LabExtraTrigSw";
            this.LabExtraTrigSw.Size = new System.Drawing.Size(71, 12);
            this.LabExtraTrigSw.TabIndex = 20;
            this.LabExtraTrigSw.Text = "外部IO触发:";
            // 
            // RdbFleshData
            // 
            this.RdbFleshData.AutoSize = true;
            this.RdbFleshData.Location = new System.Drawing.Point(12, 33);
            this.RdbFleshData.Name = "RdbFleshData";
            this.RdbFleshData.Size = new System.Drawing.Size(95, 16);
            this.RdbFleshData.TabIndex = 22;
            this.RdbFleshData.Text = "实时更新状态";
            this.RdbFleshData.UseVisualStyleBackColor = true;
            this.RdbFleshData.CheckedChanged += new System.EventHandler(this.RdbFleshData_CheckedChanged);
            // 
            // RdbAlowChange
            // 
            this.RdbAlowChange.AutoSize = true;
            this.RdbAlowChange.Checked = true;
            this.RdbAlowChange.Location = new System.Drawing.Point(12, 3);
            this.RdbAlowChange.Name = "RdbAlowChange";
            this.RdbAlowChange.Size = new System.Drawing.Size(95, 16);
            this.RdbAlowChange.TabIndex = 23;
            this.RdbAlowChange.TabStop = true;
            this.RdbAlowChange.Text = "进入修改状态";
            this.RdbAlowChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RdbAlowChange.UseVisualStyleBackColor = true;
            this.RdbAlowChange.CheckedChanged += new System.EventHandler(this.RdbAlowChange_CheckedChanged);
            // 
            // LabMsSShow
            // 
            this.LabMsSShow.AutoSize = true;
            this.LabMsSShow.Location = new System.Drawing.Point(158, 40);
            this.LabMsSShow.Name = "LabMsSShow";
            this.LabMsSShow.Size = new System.Drawing.Size(17, 12);
            this.LabMsSShow.TabIndex = 24;
            this.LabMsSShow.Text = "ms";
            // 
            // ChbDataPrefix
            // 
            this.ChbDataPrefix.AutoSize = true;
            this.ChbDataPrefix.Location = new System.Drawing.Point(77, 68);
            this.ChbDataPrefix.Name = "ChbDataPrefix";
            this.ChbDataPrefix.Size = new System.Drawing.Size(15, 14);
            this.ChbDataPrefix.TabIndex = 25;
            this.ChbDataPrefix.UseVisualStyleBackColor = true;
            this.ChbDataPrefix.CheckedChanged += new System.EventHandler(this.ChbDataPrefix_CheckedChanged);
            // 
            // ChbDataSuffix
            // 
            this.ChbDataSuffix.AutoSize = true;
            this.ChbDataSuffix.Location = new System.Drawing.Point(77, 97);
            this.ChbDataSuffix.Name = "ChbDataSuffix";
            this.ChbDataSuffix.Size = new System.Drawing.Size(15, 14);
            this.ChbDataSuffix.TabIndex = 26;
            this.ChbDataSuffix.UseVisualStyleBackColor = true;
            this.ChbDataSuffix.CheckedChanged += new System.EventHandler(this.ChbDataSuffix_CheckedChanged);
            // 
            // ChbRfInfo
            // 
            this.ChbRfInfo.AutoSize = true;
            this.ChbRfInfo.Location = new System.Drawing.Point(87, 126);
            this.ChbRfInfo.Name = "ChbRfInfo";
            this.ChbRfInfo.Size = new System.Drawing.Size(15, 14);
            this.ChbRfInfo.TabIndex = 27;
            this.ChbRfInfo.UseVisualStyleBackColor = true;
            this.ChbRfInfo.CheckedChanged += new System.EventHandler(this.ChbRfInfo_CheckedChanged);
            // 
            // ChbLowContrast
            // 
            this.ChbLowContrast.AutoSize = true;
            this.ChbLowContrast.Location = new System.Drawing.Point(103, 215);
            this.ChbLowContrast.Name = "ChbLowContrast";
            this.ChbLowContrast.Size = new System.Drawing.Size(48, 16);
            this.ChbLowContrast.TabIndex = 28;
            this.ChbLowContrast.Text = "开启";
            this.ChbLowContrast.UseVisualStyleBackColor = true;
            this.ChbLowContrast.CheckedChanged += new System.EventHandler(this.ChbLowContrast_CheckedChanged);
            // 
            // ChbExtraTrig
            // 
            this.ChbExtraTrig.AutoSize = true;
            this.ChbExtraTrig.Location = new System.Drawing.Point(103, 245);
            this.ChbExtraTrig.Name = "ChbExtraTrig";
            this.ChbExtraTrig.Size = new System.Drawing.Size(48, 16);
            this.ChbExtraTrig.TabIndex = 29;
            this.ChbExtraTrig.Text = "开启";
            this.ChbExtraTrig.UseVisualStyleBackColor = true;
            this.ChbExtraTrig.CheckedChanged += new System.EventHandler(this.ChbExtraTrig_CheckedChanged);
            // 
            // PanEditMode
            // 
            this.PanEditMode.Controls.Add(this.RdbAlowChange);
            this.PanEditMode.Controls.Add(this.RdbFleshData);
            this.PanEditMode.Location = new System.Drawing.Point(172, 212);
            this.PanEditMode.Name = "PanEditMode";
            this.PanEditMode.Size = new System.Drawing.Size(140, 55);
            this.PanEditMode.TabIndex = 30;
            // 
            // LabTips
            // 
            this.LabTips.AutoSize = true;
            this.LabTips.Location = new System.Drawing.Point(168, 156);
            this.LabTips.Name = "LabTips";
            this.LabTips.Size = new System.Drawing.Size(125, 12);
            this.LabTips.TabIndex = 31;
            this.LabTips.Text = "提示：修改参数后进入";
            // 
            // ExtraState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 276);
            this.Controls.Add(this.LabTips);
            this.Controls.Add(this.PanEditMode);
            this.Controls.Add(this.ChbExtraTrig);
            this.Controls.Add(this.ChbLowContrast);
            this.Controls.Add(this.ChbRfInfo);
            this.Controls.Add(this.ChbDataSuffix);
            this.Controls.Add(this.ChbDataPrefix);
            this.Controls.Add(this.LabMsSShow);
            this.Controls.Add(this.LabExtraTrigSw);
            this.Controls.Add(this.LabLowContrast);
            this.Controls.Add(this.CobSerchLevel);
            this.Controls.Add(this.LabSerchLevel);
            this.Controls.Add(this.CobStringEof);
            this.Controls.Add(this.LabStringEof);
            this.Controls.Add(this.BtnRfInfo);
            this.Controls.Add(this.TxbRfInfo);
            this.Controls.Add(this.LabRfInfo);
            this.Controls.Add(this.BtnDataSuffix);
            this.Controls.Add(this.TxbDataSuffix);
            this.Controls.Add(this.LabDataSuffix);
            this.Controls.Add(this.BtnDataPrefix);
            this.Controls.Add(this.TxbDataPrefix);
            this.Controls.Add(this.LabDataPrefix);
            this.Controls.Add(this.BtnTrigKeepTime);
            this.Controls.Add(this.TxbTrigKeepTime);
            this.Controls.Add(this.LabTrigKeepTimeName);
            this.Controls.Add(this.LabTrigCMD);
            this.Controls.Add(this.LabTrigCMDName);
            this.Name = "ExtraState";
            this.Text = "设备状态信息详情";
            this.Load += new System.EventHandler(this.ExtraState_Load);
            this.PanEditMode.ResumeLayout(false);
            this.PanEditMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LabTrigCMDName;
        private System.Windows.Forms.Label LabTrigCMD;
        private System.Windows.Forms.Label LabTrigKeepTimeName;
        private System.Windows.Forms.TextBox TxbTrigKeepTime;
        private System.Windows.Forms.Button BtnTrigKeepTime;
        private System.Windows.Forms.Label LabDataPrefix;
        /// <summary>
        /// MaxLength 15 limits characters. The click handlers also limit the Encoding.Default byte
        /// count to 15.
        /// </summary>
        private System.Windows.Forms.TextBox TxbDataPrefix;
        private System.Windows.Forms.Button BtnDataPrefix;
        private System.Windows.Forms.Button BtnDataSuffix;
        private System.Windows.Forms.TextBox TxbDataSuffix;
        private System.Windows.Forms.Label LabDataSuffix;
        private System.Windows.Forms.Label LabRfInfo;
        private System.Windows.Forms.TextBox TxbRfInfo;
        private System.Windows.Forms.Button BtnRfInfo;
        private System.Windows.Forms.Label LabStringEof;
        private System.Windows.Forms.ComboBox CobStringEof;
        private System.Windows.Forms.ComboBox CobSerchLevel;
        private System.Windows.Forms.Label LabSerchLevel;        
        private System.Windows.Forms.Label LabLowContrast;        
        private System.Windows.Forms.Label LabExtraTrigSw;       
        /// <summary>
        /// Both radio buttons sit in PanEditMode, so checking one clears the other. ExtraState_Load
        /// relies on this.
        /// </summary>
        private System.Windows.Forms.RadioButton RdbFleshData ;
        private System.Windows.Forms.RadioButton RdbAlowChange ;
        private System.Windows.Forms.Label LabMsSShow;        
        /// <summary>
        /// These checkboxes, and the combo boxes, write to the device from their change handlers.
        /// That includes changes made by UpdateDeviceState.
        /// </summary>
        private System.Windows.Forms.CheckBox ChbDataPrefix ;
        private System.Windows.Forms.CheckBox ChbDataSuffix ;
        private System.Windows.Forms.CheckBox ChbRfInfo ;
        private System.Windows.Forms.CheckBox ChbLowContrast;
        private System.Windows.Forms.CheckBox ChbExtraTrig ; 
        private System.Windows.Forms.Panel PanEditMode;
        private System.Windows.Forms.Label LabTips;
    }
}
