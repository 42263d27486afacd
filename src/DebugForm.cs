/*
 * A register-debugging window that turns typed hexadecimal addresses and values into short ASCII
 * command frames and hands them to the main form's DpmDevice. Each button builds one frame from
 * its text boxes and sends it at once; nothing here waits for a reply. Text reaches the log box
 * only through MessageReceiveProc, which some outside caller must invoke. DpmDevice is read from
 * the owning form on every click, so frames go to whatever device object that form holds at that
 * moment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    public class DebugForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning main form, used only to reach its DpmDevice; it must not be null when a button is
        /// clicked.
        /// </summary>
        FormMain CurrentForm;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GrbSensorDebug;
        private System.Windows.Forms.Button BtnReadReg;
        private System.Windows.Forms.Label LabReadRegValue;
        private System.Windows.Forms.TextBox TxbReadRegAddr;
        private System.Windows.Forms.Label LabReadRegAddr;
        private System.Windows.Forms.Button BtnWriteReg;
        private System.Windows.Forms.TextBox TxbWriteRegValue;
        private System.Windows.Forms.Label LabWriteRegValue;
        private System.Windows.Forms.TextBox TxbWriteRegAddr;
        private System.Windows.Forms.Label LabWriteRegAddr;
        private System.Windows.Forms.TextBox TxbShowSensorDebug;

        public DebugForm(FormMain currenForm)
        {
            this.CurrentForm = currenForm;
            InitializeComponent();
        }

        /// <summary>
        /// Sends 0x57, then the four address and two value characters as ASCII bytes. Address
        /// "1A2B" with value "3C" gives 0x57 '1' 'A' '2' 'B' '3' 'C'. Fewer than six characters in
        /// total sends nothing.
        /// </summary>
        private void BtnWriteReg_Click(object sender, EventArgs e)
        {
            string RegAddr = TxbWriteRegAddr.Text + TxbWriteRegValue.Text;
            // The address box caps input at 4 characters and the value box at 2, so a length of 6
            // is reached only when both boxes are full.
            if (RegAddr.Length < 6)
            {
                MessageBox.Show("请输入4位寄存器地址和2位值", "提示");
                return;
            }

            // Casting a char to byte keeps its low 8 bits, so hex digits go out as their character
            // codes, not as parsed numbers.
            byte[] tempdata = new byte[] { 0x57, (byte)RegAddr[0],(byte)RegAddr[1],(byte)RegAddr[2],(byte)RegAddr[3],(byte)RegAddr[4],(byte)RegAddr[5] };
            CurrentForm.DpmDevice.SendData(tempdata, tempdata.Length);

        }

        /// <summary>
        /// Sends 0x52, then the four address characters as ASCII bytes. Exactly four must be typed,
        /// or nothing is sent.
        /// </summary>
        private void BtnReadReg_Click(object sender, EventArgs e)
        {
            string RegAddr = TxbReadRegAddr.Text ;
            if (RegAddr.Length < 4)
            {
                MessageBox.Show("请输入4位寄存器地址", "提示");
                return;
            }

            byte[] tempdata = new byte[] { 0x52, (byte)RegAddr[0], (byte)RegAddr[1], (byte)RegAddr[2], (byte)RegAddr[3]   };
            CurrentForm.DpmDevice.SendData(tempdata, tempdata.Length);
        }
        /// <summary>
        /// Appends the text as given, with no separator, so callers supply their own line breaks;
        /// it touches a control, so it has to run on the UI thread.
        /// </summary>
        public void MessageReceiveProc(string str)
        {
            TxbShowSensorDebug.AppendText(str);
        }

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
            this.GrbSensorDebug = new System.Windows.Forms.GroupBox();
            this.TxbShowSensorDebug = new System.Windows.Forms.TextBox();
            this.BtnReadReg = new System.Windows.Forms.Button();
            this.LabReadRegValue = new System.Windows.Forms.Label();
            this.TxbReadRegAddr = new System.Windows.Forms.TextBox();
            this.LabReadRegAddr = new System.Windows.Forms.Label();
            this.BtnWriteReg = new System.Windows.Forms.Button();
            this.TxbWriteRegValue = new System.Windows.Forms.TextBox();
            this.LabWriteRegValue = new System.Windows.Forms.Label();
            this.TxbWriteRegAddr = new System.Windows.Forms.TextBox();
            this.LabWriteRegAddr = new System.Windows.Forms.Label();
            this.GrbSensorDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrbSensorDebug
            // 
            this.GrbSensorDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrbSensorDebug.Controls.Add(this.TxbShowSensorDebug);
            this.GrbSensorDebug.Controls.Add(this.BtnReadReg);
            this.GrbSensorDebug.Controls.Add(this.LabReadRegValue);
            this.GrbSensorDebug.Controls.Add(this.TxbReadRegAddr);
            this.GrbSensorDebug.Controls.Add(this.LabReadRegAddr);
            this.GrbSensorDebug.Controls.Add(this.BtnWriteReg);
            this.GrbSensorDebug.Controls.Add(this.TxbWriteRegValue);
            this.GrbSensorDebug.Controls.Add(this.LabWriteRegValue);
            this.GrbSensorDebug.Controls.Add(this.TxbWriteRegAddr);
            this.GrbSensorDebug.Controls.Add(this.LabWriteRegAddr);
            this.GrbSensorDebug.Location = new System.Drawing.Point(12, 12);
            this.GrbSensorDebug.Name = "GrbSensorDebug";
            this.GrbSensorDebug.Size = new System.Drawing.Size(336, 138);
            this.GrbSensorDebug.TabIndex = 0;
            this.GrbSensorDebug.TabStop = false;
            this.GrbSensorDebug.Text = "传感器寄存器调试";
            // 
            // TxbShowSensorDebug
            // 
            this.TxbShowSensorDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxbShowSensorDebug.Location = new System.Drawing.Point(11, 73);
            this.TxbShowSensorDebug.Multiline = true;
            this.TxbShowSensorDebug.Name = "TxbShowSensorDebug";
            this.TxbShowSensorDebug.Size = new System.Drawing.Size(307, 54);
            this.TxbShowSensorDebug.TabIndex = 9;
            // 
            // BtnReadReg
            // 
            this.BtnReadReg.Location = new System.Drawing.Point(244, 42);
            this.BtnReadReg.Name = "BtnReadReg";
            this.BtnReadReg.Size = new System.Drawing.Size(75, 23);
            this.BtnReadReg.TabIndex = 8;
            this.BtnReadReg.Text = "读出";
            this.BtnReadReg.UseVisualStyleBackColor = true;
            this.BtnReadReg.Click += new System.EventHandler(this.BtnReadReg_Click);
            // 
            // LabReadRegValue
            // 
            this.LabReadRegValue.AutoSize = true;
            this.LabReadRegValue.Location = new System.Drawing.Point(139, 47);
            this.LabReadRegValue.Name = "LabReadRegValue";
            this.LabReadRegValue.Size = new System.Drawing.Size(47, 12);
            this.LabReadRegValue.TabIndex = 7;
            this.LabReadRegValue.Text = "值:0x00";
            // 
            // TxbReadRegAddr
            // 
            this.TxbReadRegAddr.Location = new System.Drawing.Point(75, 44);
            this.TxbReadRegAddr.MaxLength = 4;
            this.TxbReadRegAddr.Name = "TxbReadRegAddr";
            this.TxbReadRegAddr.Size = new System.Drawing.Size(48, 21);
            this.TxbReadRegAddr.TabIndex = 6;
            // 
            // LabReadRegAddr
            // 
            this.LabReadRegAddr.AutoSize = true;
            this.LabReadRegAddr.Location = new System.Drawing.Point(6, 47);
            this.LabReadRegAddr.Name = "LabReadRegAddr";
            this.LabReadRegAddr.Size = new System.Drawing.Size(71, 12);
            this.LabReadRegAddr.TabIndex = 5;
            this.LabReadRegAddr.Text = "读寄存器:0x";
            // 
            // BtnWriteReg
            // 
            this.BtnWriteReg.Location = new System.Drawing.Point(244, 14);
            this.BtnWriteReg.Name = "BtnWriteReg";
            this.BtnWriteReg.Size = new System.Drawing.Size(75, 23);
            this.BtnWriteReg.TabIndex = 4;
            this.BtnWriteReg.Text = "写入";
            this.BtnWriteReg.UseVisualStyleBackColor = true;
            this.BtnWriteReg.Click += new System.EventHandler(this.BtnWriteReg_Click);
            // 
            // TxbWriteRegValue
            // 
            this.TxbWriteRegValue.Location = new System.Drawing.Point(174, 14);
            this.TxbWriteRegValue.MaxLength = 2;
            this.TxbWriteRegValue.Name = "TxbWriteRegValue";
            this.TxbWriteRegValue.Size = new System.Drawing.Size(48, 21);
            this.TxbWriteRegValue.TabIndex = 3;
            // 
            // LabWriteRegValue
            // 
            this.LabWriteRegValue.AutoSize = true;
            this.LabWriteRegValue.Location = new System.Drawing.Point(139, 17);
            this.LabWriteRegValue.Name = "LabWriteRegValue";
            this.LabWriteRegValue.Size = new System.Drawing.Size(35, 12);
            this.LabWriteRegValue.TabIndex = 2;
            this.LabWriteRegValue.Text = "值:0x";
            // 
            // TxbWriteRegAddr
            // 
            this.TxbWriteRegAddr.Location = new System.Drawing.Point(75, 14);
            this.TxbWriteRegAddr.MaxLength = 4;
            this.TxbWriteRegAddr.Name = "TxbWriteRegAddr";
            this.TxbWriteRegAddr.Size = new System.Drawing.Size(48, 21);
            this.TxbWriteRegAddr.TabIndex = 1;
            // 
            // LabWriteRegAddr
            // 
            this.LabWriteRegAddr.AutoSize = true;
            this.LabWriteRegAddr.Location = new System.Drawing.Point(6, 17);
            this.LabWriteRegAddr.Name = "LabWriteRegAddr";
            this.LabWriteRegAddr.Size = new System.Drawing.Size(71, 12);
            this.LabWriteRegAddr.TabIndex = 0;
            this.LabWriteRegAddr.Text = "写寄存器:0x";
            // 
            // DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 159);
            this.Controls.Add(this.GrbSensorDebug);
            this.Name = "DebugForm";
            this.Text = "DebugForm";
            this.GrbSensorDebug.ResumeLayout(false);
            this.GrbSensorDebug.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
