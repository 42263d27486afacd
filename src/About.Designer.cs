namespace 合杰DPM设备配置工具Winform {
    partial class About {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.LabDeclare = new System.Windows.Forms.Label();
            this.LabVersion = new System.Windows.Forms.Label();
            this.LabCopyRight = new System.Windows.Forms.Label();
            this.PanBrameBex = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // LabDeclare
            // 
            this.LabDeclare.AutoSize = true;
            this.LabDeclare.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabDeclare.Location = new System.Drawing.Point(10, 37);
            this.LabDeclare.Name = "LabDeclare";
            this.LabDeclare.Size = new System.Drawing.Size(210, 19);
            this.LabDeclare.TabIndex = 0;
            this.LabDeclare.Text = "丰泽信DPM设备配置工具";
            // 
            // LabVersion
            // 
            this.LabVersion.AutoSize = true;
            this.LabVersion.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabVersion.Location = new System.Drawing.Point(54, 61);
            this.LabVersion.Name = "LabVersion";
            this.LabVersion.Size = new System.Drawing.Size(97, 19);
            this.LabVersion.TabIndex = 1;
            this.LabVersion.Text = "版本:V3.4";
            this.LabVersion.DoubleClick += new System.EventHandler(this.LabVersion_DoubleClick);
            // 
            // LabCopyRight
            // 
            this.LabCopyRight.AutoSize = true;
            this.LabCopyRight.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabCopyRight.Location = new System.Drawing.Point(37, 80);
            this.LabCopyRight.Name = "LabCopyRight";
            this.LabCopyRight.Size = new System.Drawing.Size(149, 19);
            this.LabCopyRight.TabIndex = 2;
            this.LabCopyRight.Text = "CopyRight®2020";
            // 
            // PanBrameBex
            // 
            this.PanBrameBex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PanBrameBex.BackColor = System.Drawing.Color.Transparent;
            this.PanBrameBex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanBrameBex.BackgroundImage")));
            this.PanBrameBex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PanBrameBex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanBrameBex.Location = new System.Drawing.Point(58, 6);
            this.PanBrameBex.Name = "PanBrameBex";
            this.PanBrameBex.Size = new System.Drawing.Size(117, 27);
            this.PanBrameBex.TabIndex = 8;
            this.PanBrameBex.Click += new System.EventHandler(this.PanBrameBex_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(227, 108);
            this.Controls.Add(this.LabVersion);
            this.Controls.Add(this.PanBrameBex);
            this.Controls.Add(this.LabCopyRight);
            this.Controls.Add(this.LabDeclare);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.Text = "关于丰泽信DPM设备配置工具";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabDeclare;
        private System.Windows.Forms.Label LabVersion;
        private System.Windows.Forms.Label LabCopyRight;
        private System.Windows.Forms.Panel PanBrameBex;
    }
}
