namespace 二维扫描引擎配置工具 {
    partial class AddonKeySet {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnReset = new System.Windows.Forms.Button();
            this.LabInputKey = new System.Windows.Forms.Label();
            this.LabPressKeyDisp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(224, 58);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 0;
            this.BtnOk.TabStop = false;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(12, 58);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.TabStop = false;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnReset
            // 
            this.BtnReset.Location = new System.Drawing.Point(118, 58);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(75, 23);
            this.BtnReset.TabIndex = 2;
            this.BtnReset.TabStop = false;
            this.BtnReset.Text = "Reset";
            this.BtnReset.UseVisualStyleBackColor = true;
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // LabInputKey
            // 
            this.LabInputKey.AutoSize = true;
            this.LabInputKey.Location = new System.Drawing.Point(10, 23);
            this.LabInputKey.Name = "LabInputKey";
            this.LabInputKey.Size = new System.Drawing.Size(83, 12);
            this.LabInputKey.TabIndex = 3;
            this.LabInputKey.Text = "YourInputKey:";
            // 
            // LabPressKeyDisp
            // 
            this.LabPressKeyDisp.AutoSize = true;
            this.LabPressKeyDisp.Location = new System.Drawing.Point(116, 23);
            this.LabPressKeyDisp.Name = "LabPressKeyDisp";
            this.LabPressKeyDisp.Size = new System.Drawing.Size(107, 12);
            this.LabPressKeyDisp.TabIndex = 5;
            this.LabPressKeyDisp.Text = "Plesase input key";
            // 
            // AddonKeySet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 91);
            this.Controls.Add(this.LabPressKeyDisp);
            this.Controls.Add(this.LabInputKey);
            this.Controls.Add(this.BtnReset);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddonKeySet";
            this.Text = "AddonKeySet";
            this.Load += new System.EventHandler(this.AddonKeySet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddonKeySet_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AddonKeySet_PreviewKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnReset;
        private System.Windows.Forms.Label LabInputKey;
        private System.Windows.Forms.Label LabPressKeyDisp;
    }
}
