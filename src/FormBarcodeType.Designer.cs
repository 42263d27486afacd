namespace 合杰DPM设备配置工具Winform
{
    partial class FormBarcodeType
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 码制开关
        private System.Windows.Forms.CheckBox ChbUPC_EAN;
        private System.Windows.Forms.Button BtnCloseAllBarcodeType;
        private System.Windows.Forms.Button BtnOpenDefaultBarcodeType;
        private System.Windows.Forms.Button BtnOpenAllBarcodeType;
        private System.Windows.Forms.CheckBox ChbCode128;
        private System.Windows.Forms.CheckBox ChbCode39;
        private System.Windows.Forms.CheckBox ChbMSI;
        private System.Windows.Forms.CheckBox ChbCodaBar;
        private System.Windows.Forms.CheckBox ChbCode93;
        private System.Windows.Forms.CheckBox ChbI25;
        private System.Windows.Forms.CheckBox ChbCode11;
        private System.Windows.Forms.CheckBox ChbD25;
        private System.Windows.Forms.CheckBox ChbM25;
        private System.Windows.Forms.CheckBox ChbS25;
        private System.Windows.Forms.CheckBox ChbDataBar;
        private System.Windows.Forms.CheckBox ChbQRCode;
        private System.Windows.Forms.CheckBox ChbDM;
        private System.Windows.Forms.GroupBox GrbOutputEncode;
        private System.Windows.Forms.RadioButton RdbOutputUTF8;
        private System.Windows.Forms.RadioButton RdbOutputUnicode;
        private System.Windows.Forms.RadioButton RdbOutputGBK;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ChbUPC_EAN = new System.Windows.Forms.CheckBox();
            this.BtnCloseAllBarcodeType = new System.Windows.Forms.Button();
            this.BtnOpenDefaultBarcodeType = new System.Windows.Forms.Button();
            this.BtnOpenAllBarcodeType = new System.Windows.Forms.Button();
            this.ChbCode128 = new System.Windows.Forms.CheckBox();
            this.ChbCode39 = new System.Windows.Forms.CheckBox();
            this.ChbMSI = new System.Windows.Forms.CheckBox();
            this.ChbCodaBar = new System.Windows.Forms.CheckBox();
            this.ChbCode93 = new System.Windows.Forms.CheckBox();
            this.ChbI25 = new System.Windows.Forms.CheckBox();
            this.ChbCode11 = new System.Windows.Forms.CheckBox();
            this.ChbD25 = new System.Windows.Forms.CheckBox();
            this.ChbM25 = new System.Windows.Forms.CheckBox();
            this.ChbS25 = new System.Windows.Forms.CheckBox();
            this.ChbDataBar = new System.Windows.Forms.CheckBox();
            this.ChbQRCode = new System.Windows.Forms.CheckBox();
            this.ChbDM = new System.Windows.Forms.CheckBox();
            this.GrbOutputEncode = new System.Windows.Forms.GroupBox();
            this.RdbOutputUTF8 = new System.Windows.Forms.RadioButton();
            this.RdbOutputUnicode = new System.Windows.Forms.RadioButton();
            this.RdbOutputGBK = new System.Windows.Forms.RadioButton();
            this.ChbPDF417 = new System.Windows.Forms.CheckBox();
            this.GrbBarcodeSw = new System.Windows.Forms.GroupBox();
            this.GrbOutputEncode.SuspendLayout();
            this.GrbBarcodeSw.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChbUPC_EAN
            // 
            this.ChbUPC_EAN.AutoSize = true;
            this.ChbUPC_EAN.Checked = true;
            this.ChbUPC_EAN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbUPC_EAN.Location = new System.Drawing.Point(19, 24);
            this.ChbUPC_EAN.Name = "ChbUPC_EAN";
            this.ChbUPC_EAN.Size = new System.Drawing.Size(66, 16);
            this.ChbUPC_EAN.TabIndex = 0;
            this.ChbUPC_EAN.Text = "UPC/EAN";
            this.ChbUPC_EAN.UseVisualStyleBackColor = true;
            this.ChbUPC_EAN.CheckedChanged += new System.EventHandler(this.ChbUPC_EAN_CheckedChanged);
            // 
            // BtnCloseAllBarcodeType
            // 
            this.BtnCloseAllBarcodeType.Location = new System.Drawing.Point(12, 230);
            this.BtnCloseAllBarcodeType.Name = "BtnCloseAllBarcodeType";
            this.BtnCloseAllBarcodeType.Size = new System.Drawing.Size(95, 33);
            this.BtnCloseAllBarcodeType.TabIndex = 1;
            this.BtnCloseAllBarcodeType.Text = "关闭所有码制";
            this.BtnCloseAllBarcodeType.UseVisualStyleBackColor = true;
            this.BtnCloseAllBarcodeType.Click += new System.EventHandler(this.BtnCloseAllBarcodeType_Click);
            // 
            // BtnOpenDefaultBarcodeType
            // 
            this.BtnOpenDefaultBarcodeType.Location = new System.Drawing.Point(130, 230);
            this.BtnOpenDefaultBarcodeType.Name = "BtnOpenDefaultBarcodeType";
            this.BtnOpenDefaultBarcodeType.Size = new System.Drawing.Size(95, 33);
            this.BtnOpenDefaultBarcodeType.TabIndex = 2;
            this.BtnOpenDefaultBarcodeType.Text = "开启默认码制";
            this.BtnOpenDefaultBarcodeType.UseVisualStyleBackColor = true;
            this.BtnOpenDefaultBarcodeType.Click += new System.EventHandler(this.BtnOpenDefaultBarcodeType_Click);
            // 
            // BtnOpenAllBarcodeType
            // 
            this.BtnOpenAllBarcodeType.Location = new System.Drawing.Point(243, 230);
            this.BtnOpenAllBarcodeType.Name = "BtnOpenAllBarcodeType";
            this.BtnOpenAllBarcodeType.Size = new System.Drawing.Size(95, 33);
            this.BtnOpenAllBarcodeType.TabIndex = 3;
            this.BtnOpenAllBarcodeType.Text = "开启所有码制";
            this.BtnOpenAllBarcodeType.UseVisualStyleBackColor = true;
            this.BtnOpenAllBarcodeType.Click += new System.EventHandler(this.BtnOpenAllBarcodeType_Click);
            // 
            // ChbCode128
            // 
            this.ChbCode128.AutoSize = true;
            this.ChbCode128.Checked = true;
            this.ChbCode128.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbCode128.Location = new System.Drawing.Point(101, 24);
            this.ChbCode128.Name = "ChbCode128";
            this.ChbCode128.Size = new System.Drawing.Size(66, 16);
            this.ChbCode128.TabIndex = 4;
            this.ChbCode128.Text = "Code128";
            this.ChbCode128.UseVisualStyleBackColor = true;
            this.ChbCode128.CheckedChanged += new System.EventHandler(this.ChbCode128_CheckedChanged);
            // 
            // ChbCode39
            // 
            this.ChbCode39.AutoSize = true;
            this.ChbCode39.Checked = true;
            this.ChbCode39.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbCode39.Location = new System.Drawing.Point(183, 24);
            this.ChbCode39.Name = "ChbCode39";
            this.ChbCode39.Size = new System.Drawing.Size(60, 16);
            this.ChbCode39.TabIndex = 5;
            this.ChbCode39.Text = "Code39";
            this.ChbCode39.UseVisualStyleBackColor = true;
            this.ChbCode39.CheckedChanged += new System.EventHandler(this.ChbCode39_CheckedChanged);
            // 
            // ChbMSI
            // 
            this.ChbMSI.AutoSize = true;
            this.ChbMSI.Checked = true;
            this.ChbMSI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbMSI.Location = new System.Drawing.Point(259, 53);
            this.ChbMSI.Name = "ChbMSI";
            this.ChbMSI.Size = new System.Drawing.Size(42, 16);
            this.ChbMSI.TabIndex = 6;
            this.ChbMSI.Text = "MSI";
            this.ChbMSI.UseVisualStyleBackColor = true;
            this.ChbMSI.CheckedChanged += new System.EventHandler(this.ChbMSI_CheckedChanged);
            // 
            // ChbCodaBar
            // 
            this.ChbCodaBar.AutoSize = true;
            this.ChbCodaBar.Checked = true;
            this.ChbCodaBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbCodaBar.Location = new System.Drawing.Point(101, 53);
            this.ChbCodaBar.Name = "ChbCodaBar";
            this.ChbCodaBar.Size = new System.Drawing.Size(66, 16);
            this.ChbCodaBar.TabIndex = 7;
            this.ChbCodaBar.Text = "CodaBar";
            this.ChbCodaBar.UseVisualStyleBackColor = true;
            this.ChbCodaBar.CheckedChanged += new System.EventHandler(this.ChbCodaBar_CheckedChanged);
            // 
            // ChbCode93
            // 
            this.ChbCode93.AutoSize = true;
            this.ChbCode93.Checked = true;
            this.ChbCode93.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbCode93.Location = new System.Drawing.Point(259, 24);
            this.ChbCode93.Name = "ChbCode93";
            this.ChbCode93.Size = new System.Drawing.Size(60, 16);
            this.ChbCode93.TabIndex = 8;
            this.ChbCode93.Text = "Code93";
            this.ChbCode93.UseVisualStyleBackColor = true;
            this.ChbCode93.CheckedChanged += new System.EventHandler(this.ChbCode93_CheckedChanged);
            // 
            // ChbI25
            // 
            this.ChbI25.AutoSize = true;
            this.ChbI25.Checked = true;
            this.ChbI25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbI25.Location = new System.Drawing.Point(101, 85);
            this.ChbI25.Name = "ChbI25";
            this.ChbI25.Size = new System.Drawing.Size(42, 16);
            this.ChbI25.TabIndex = 9;
            this.ChbI25.Text = "I25";
            this.ChbI25.UseVisualStyleBackColor = true;
            this.ChbI25.CheckedChanged += new System.EventHandler(this.ChbI25_CheckedChanged);
            // 
            // ChbCode11
            // 
            this.ChbCode11.AutoSize = true;
            this.ChbCode11.Checked = true;
            this.ChbCode11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbCode11.Location = new System.Drawing.Point(19, 53);
            this.ChbCode11.Name = "ChbCode11";
            this.ChbCode11.Size = new System.Drawing.Size(60, 16);
            this.ChbCode11.TabIndex = 10;
            this.ChbCode11.Text = "Code11";
            this.ChbCode11.UseVisualStyleBackColor = true;
            this.ChbCode11.CheckedChanged += new System.EventHandler(this.ChbCode11_CheckedChanged);
            // 
            // ChbD25
            // 
            this.ChbD25.AutoSize = true;
            this.ChbD25.Checked = true;
            this.ChbD25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbD25.Location = new System.Drawing.Point(19, 85);
            this.ChbD25.Name = "ChbD25";
            this.ChbD25.Size = new System.Drawing.Size(42, 16);
            this.ChbD25.TabIndex = 11;
            this.ChbD25.Text = "D25";
            this.ChbD25.UseVisualStyleBackColor = true;
            this.ChbD25.CheckedChanged += new System.EventHandler(this.ChbD25_CheckedChanged);
            // 
            // ChbM25
            // 
            this.ChbM25.AutoSize = true;
            this.ChbM25.Checked = true;
            this.ChbM25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbM25.Location = new System.Drawing.Point(183, 85);
            this.ChbM25.Name = "ChbM25";
            this.ChbM25.Size = new System.Drawing.Size(42, 16);
            this.ChbM25.TabIndex = 12;
            this.ChbM25.Text = "M25";
            this.ChbM25.UseVisualStyleBackColor = true;
            this.ChbM25.CheckedChanged += new System.EventHandler(this.ChbM25_CheckedChanged);
            // 
            // ChbS25
            // 
            this.ChbS25.AutoSize = true;
            this.ChbS25.Checked = true;
            this.ChbS25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbS25.Location = new System.Drawing.Point(259, 85);
            this.ChbS25.Name = "ChbS25";
            this.ChbS25.Size = new System.Drawing.Size(42, 16);
            this.ChbS25.TabIndex = 13;
            this.ChbS25.Text = "S25";
            this.ChbS25.UseVisualStyleBackColor = true;
            this.ChbS25.CheckedChanged += new System.EventHandler(this.ChbS25_CheckedChanged);
            // 
            // ChbDataBar
            // 
            this.ChbDataBar.AutoSize = true;
            this.ChbDataBar.Checked = true;
            this.ChbDataBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbDataBar.Location = new System.Drawing.Point(183, 53);
            this.ChbDataBar.Name = "ChbDataBar";
            this.ChbDataBar.Size = new System.Drawing.Size(66, 16);
            this.ChbDataBar.TabIndex = 14;
            this.ChbDataBar.Text = "DataBar";
            this.ChbDataBar.UseVisualStyleBackColor = true;
            this.ChbDataBar.CheckedChanged += new System.EventHandler(this.ChbDataBar_CheckedChanged);
            // 
            // ChbQRCode
            // 
            this.ChbQRCode.AutoSize = true;
            this.ChbQRCode.Checked = true;
            this.ChbQRCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbQRCode.Location = new System.Drawing.Point(19, 116);
            this.ChbQRCode.Name = "ChbQRCode";
            this.ChbQRCode.Size = new System.Drawing.Size(60, 16);
            this.ChbQRCode.TabIndex = 15;
            this.ChbQRCode.Text = "QRCode";
            this.ChbQRCode.UseVisualStyleBackColor = true;
            this.ChbQRCode.CheckedChanged += new System.EventHandler(this.ChbQRCode_CheckedChanged);
            // 
            // ChbDM
            // 
            this.ChbDM.AutoSize = true;
            this.ChbDM.Checked = true;
            this.ChbDM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbDM.Location = new System.Drawing.Point(101, 116);
            this.ChbDM.Name = "ChbDM";
            this.ChbDM.Size = new System.Drawing.Size(84, 16);
            this.ChbDM.TabIndex = 16;
            this.ChbDM.Text = "DataMatrix";
            this.ChbDM.UseVisualStyleBackColor = true;
            this.ChbDM.CheckedChanged += new System.EventHandler(this.ChbDM_CheckedChanged);
            // 
            // GrbOutputEncode
            // 
            this.GrbOutputEncode.Controls.Add(this.RdbOutputUTF8);
            this.GrbOutputEncode.Controls.Add(this.RdbOutputUnicode);
            this.GrbOutputEncode.Controls.Add(this.RdbOutputGBK);
            this.GrbOutputEncode.Location = new System.Drawing.Point(12, 4);
            this.GrbOutputEncode.Name = "GrbOutputEncode";
            this.GrbOutputEncode.Size = new System.Drawing.Size(325, 51);
            this.GrbOutputEncode.TabIndex = 17;
            this.GrbOutputEncode.TabStop = false;
            this.GrbOutputEncode.Text = "输出编码";
            // 
            // RdbOutputUTF8
            // 
            this.RdbOutputUTF8.AutoSize = true;
            this.RdbOutputUTF8.Location = new System.Drawing.Point(231, 20);
            this.RdbOutputUTF8.Name = "RdbOutputUTF8";
            this.RdbOutputUTF8.Size = new System.Drawing.Size(53, 16);
            this.RdbOutputUTF8.TabIndex = 2;
            this.RdbOutputUTF8.Text = "UTF-8";
            this.RdbOutputUTF8.UseVisualStyleBackColor = true;
            this.RdbOutputUTF8.CheckedChanged += new System.EventHandler(this.RdbOutputUTF8_CheckedChanged);
            // 
            // RdbOutputUnicode
            // 
            this.RdbOutputUnicode.AutoSize = true;
            this.RdbOutputUnicode.Location = new System.Drawing.Point(120, 20);
            this.RdbOutputUnicode.Name = "RdbOutputUnicode";
            this.RdbOutputUnicode.Size = new System.Drawing.Size(65, 16);
            this.RdbOutputUnicode.TabIndex = 1;
            this.RdbOutputUnicode.Text = "Unicode";
            this.RdbOutputUnicode.UseVisualStyleBackColor = true;
            this.RdbOutputUnicode.CheckedChanged += new System.EventHandler(this.RdbOutputUnicode_CheckedChanged);
            // 
            // RdbOutputGBK
            // 
            this.RdbOutputGBK.AutoSize = true;
            this.RdbOutputGBK.Checked = true;
            this.RdbOutputGBK.Location = new System.Drawing.Point(19, 20);
            this.RdbOutputGBK.Name = "RdbOutputGBK";
            this.RdbOutputGBK.Size = new System.Drawing.Size(41, 16);
            this.RdbOutputGBK.TabIndex = 0;
            this.RdbOutputGBK.TabStop = true;
            this.RdbOutputGBK.Text = "GBK";
            this.RdbOutputGBK.UseVisualStyleBackColor = true;
            this.RdbOutputGBK.CheckedChanged += new System.EventHandler(this.RdbOutputGBK_CheckedChanged);
            // 
            // ChbPDF417
            // 
            this.ChbPDF417.AutoSize = true;
            this.ChbPDF417.Checked = true;
            this.ChbPDF417.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbPDF417.Location = new System.Drawing.Point(183, 116);
            this.ChbPDF417.Name = "ChbPDF417";
            this.ChbPDF417.Size = new System.Drawing.Size(60, 16);
            this.ChbPDF417.TabIndex = 18;
            this.ChbPDF417.Text = "PDF417";
            this.ChbPDF417.UseVisualStyleBackColor = true;
            this.ChbPDF417.CheckedChanged += new System.EventHandler(this.ChbPDF417_CheckedChanged);
            // 
            // GrbBarcodeSw
            // 
            this.GrbBarcodeSw.Controls.Add(this.ChbPDF417);
            this.GrbBarcodeSw.Controls.Add(this.ChbDM);
            this.GrbBarcodeSw.Controls.Add(this.ChbCode93);
            this.GrbBarcodeSw.Controls.Add(this.ChbQRCode);
            this.GrbBarcodeSw.Controls.Add(this.ChbDataBar);
            this.GrbBarcodeSw.Controls.Add(this.ChbS25);
            this.GrbBarcodeSw.Controls.Add(this.ChbM25);
            this.GrbBarcodeSw.Controls.Add(this.ChbD25);
            this.GrbBarcodeSw.Controls.Add(this.ChbCode11);
            this.GrbBarcodeSw.Controls.Add(this.ChbI25);
            this.GrbBarcodeSw.Controls.Add(this.ChbCodaBar);
            this.GrbBarcodeSw.Controls.Add(this.ChbMSI);
            this.GrbBarcodeSw.Controls.Add(this.ChbCode39);
            this.GrbBarcodeSw.Controls.Add(this.ChbCode128);
            this.GrbBarcodeSw.Controls.Add(this.ChbUPC_EAN);
            this.GrbBarcodeSw.Location = new System.Drawing.Point(12, 61);
            this.GrbBarcodeSw.Name = "GrbBarcodeSw";
            this.GrbBarcodeSw.Size = new System.Drawing.Size(326, 148);
            this.GrbBarcodeSw.TabIndex = 19;
            this.GrbBarcodeSw.TabStop = false;
            this.GrbBarcodeSw.Text = "码制开关";
            // 
            // FormBarcodeType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 275);
            this.Controls.Add(this.GrbBarcodeSw);
            this.Controls.Add(this.GrbOutputEncode);
            this.Controls.Add(this.BtnOpenAllBarcodeType);
            this.Controls.Add(this.BtnOpenDefaultBarcodeType);
            this.Controls.Add(this.BtnCloseAllBarcodeType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormBarcodeType";
            this.Text = "码制和编码";
            this.Load += new System.EventHandler(this.FormBarcodeType_Load);
            this.GrbOutputEncode.ResumeLayout(false);
            this.GrbOutputEncode.PerformLayout();
            this.GrbBarcodeSw.ResumeLayout(false);
            this.GrbBarcodeSw.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckBox ChbPDF417;
        private System.Windows.Forms.GroupBox GrbBarcodeSw;
    }
}
