/*
 * Lets the user view and replace a trigger command of up to seven bytes kept in the parent form's
 * DeviceCfgRead settings. GetTrigCMDText rebuilds the display text from the length value at 0xD070
 * and the bytes at TrigAddr. It runs whenever the form is activated and after every successful
 * write. SetTrigCMD parses hex or text input, writes the length and then the bytes, calls the
 * parent's DeviceConfigDataSend(0), and refreshes the label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    /// <summary>
    /// Edits the custom trigger command: length n*16 at 0xD070 (n = 0..7), bytes at TrigAddr in order.
    /// </summary>
    public class FormEditTrigCMD : Form
    {
        /// <summary>
        /// Owner passed to the constructor; every read and write here goes through its
        /// DeviceCfgRead, so it must be non-null before any method here runs.
        /// </summary>
        FormMain FormParent;
        /// <summary>
        /// The i-th command byte is stored at TrigAddr[i]; the array's length of 7 caps both how
        /// many bytes are read and how many are written.
        /// </summary>
        private static readonly UInt16[] TrigAddr = { 0xE3FF, 0xE4FF, 0xE5FF, 0xE6FF, 0xCDFF, 0xCEFF, 0xCFFF };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabCurTrigName;
        private System.Windows.Forms.Label LabCurTrig;
        private System.Windows.Forms.RadioButton RdbHex;
        private System.Windows.Forms.RadioButton RdbString;
        private System.Windows.Forms.TextBox TxbTrigCMD;
        private System.Windows.Forms.Button BtnSetTrig;

        public FormEditTrigCMD(FormMain parent)
        {
            InitializeComponent();
            FormParent = parent;
        }

        /// <summary>
        /// Reads the command the way ExtraState.UpdateDeviceState does.
        /// </summary>
        public string GetTrigCMDText()
        {
            // The stored length is a multiple of 16, so shifting right by 4 gives the byte count:
            // 0x30 yields 3.
            int n = FormParent.DeviceCfgRead.GET_CFG(0xD070) >> 4;
            if (n > 0)
            {
                List<string> list = new List<string>();
                // Also bounded by TrigAddr.Length, so a stored value above 0x70 still reads at
                // most 7 bytes.
                for (int i = 0; i < n && i < TrigAddr.Length; i++)
                {
                    list.Add("0x" + FormParent.DeviceCfgRead.GET_CFG(TrigAddr[i]).ToString("X2"));
                }
                return string.Join(" ", list);
            }
            // With no custom command, the single byte at 0xD1FF is shown only when
            // READ_CFG(0xD002, 2) returns true.
            if (FormParent.DeviceCfgRead.READ_CFG(0xD002, 2))
            {
                return "0x" + FormParent.DeviceCfgRead.GET_CFG(0xD1FF).ToString("X2");
            }
            return "无设置";
        }

        /// <summary>
        /// Hex ("41 42 43" or "0x41 0x42 0x43") or text (Encoding.Default bytes). Empty clears the
        /// command. Bad hex or more than 7 bytes shows a message, writes nothing and returns false.
        /// </summary>
        public bool SetTrigCMD(string input, bool isHex)
        {
            List<byte> cmd = new List<byte>();
            if (isHex)
            {
                // Tokens are split on spaces, commas, tabs and line breaks, and empty tokens are
                // dropped, so blank input leaves cmd empty and clears the command.
                foreach (string item in input.Split(new char[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string s = item.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? item.Substring(2) : item;
                    byte b;
                    // Each token must be one or two hex digits after an optional 0x prefix:
                    // "0x41,4" gives 0x41 0x04, while "123" or a bare "0x" is rejected.
                    if (s.Length == 0 || s.Length > 2 || !byte.TryParse(s, NumberStyles.AllowHexSpecifier, null, out b))
                    {
                        MessageBox.Show("请输入正确的十六进制数据", "提示");
                        return false;
                    }
                    cmd.Add(b);
                }
            }
            else
            {
                // Text mode counts encoded bytes, so a character that Encoding.Default turns into
                // two bytes uses two of the seven slots.
                cmd.AddRange(System.Text.Encoding.Default.GetBytes(input));
            }
            if (cmd.Count > TrigAddr.Length)
            {
                MessageBox.Show("请正确输入触发指令，最长7个字节", "提示");
                return false;
            }
            // The length is stored as count*16, the inverse of the >>4 in GetTrigCMDText; three
            // bytes store 48.
            FormParent.DeviceCfgRead.SET_CFG(0xD070, (UInt16)(cmd.Count * 16));
            for (int i = 0; i < cmd.Count; i++)
            {
                FormParent.DeviceCfgRead.SET_CFG(TrigAddr[i], cmd[i]);
            }
            // Runs after every SET_CFG call, so the new length and all bytes are already in
            // DeviceCfgRead when it is called.
            FormParent.DeviceConfigDataSend(0);
            LabCurTrig.Text = GetTrigCMDText();
            return true;
        }

        private void BtnSetTrig_Click(object sender, EventArgs e)
        {
            SetTrigCMD(TxbTrigCMD.Text, RdbHex.Checked);
        }

        /// <summary>
        /// Rereads the settings each time the window gains focus, so the label follows changes made
        /// through the parent.
        /// </summary>
        private void FormEditTrigCMD_Activated(object sender, EventArgs e)
        {
            LabCurTrig.Text = GetTrigCMDText();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LabCurTrigName = new System.Windows.Forms.Label();
            this.LabCurTrig = new System.Windows.Forms.Label();
            this.RdbHex = new System.Windows.Forms.RadioButton();
            this.RdbString = new System.Windows.Forms.RadioButton();
            this.TxbTrigCMD = new System.Windows.Forms.TextBox();
            this.BtnSetTrig = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabCurTrigName
            // 
            this.LabCurTrigName.AutoSize = true;
            this.LabCurTrigName.Location = new System.Drawing.Point(12, 15);
            this.LabCurTrigName.Name = "LabCurTrigName";
            this.LabCurTrigName.Size = new System.Drawing.Size(95, 12);
            this.LabCurTrigName.TabIndex = 0;
            this.LabCurTrigName.Text = "当前触发指令:";
            // 
            // LabCurTrig
            // 
            this.LabCurTrig.AutoSize = true;
            this.LabCurTrig.Location = new System.Drawing.Point(104, 15);
            this.LabCurTrig.Name = "LabCurTrig";
            this.LabCurTrig.Size = new System.Drawing.Size(41, 12);
            this.LabCurTrig.TabIndex = 1;
            this.LabCurTrig.Text = "无设置";
            // 
            // RdbHex
            // 
            this.RdbHex.AutoSize = true;
            this.RdbHex.Checked = true;
            this.RdbHex.Location = new System.Drawing.Point(14, 40);
            this.RdbHex.Name = "RdbHex";
            this.RdbHex.Size = new System.Drawing.Size(71, 16);
            this.RdbHex.TabIndex = 2;
            this.RdbHex.TabStop = true;
            this.RdbHex.Text = "十六进制";
            this.RdbHex.UseVisualStyleBackColor = true;
            // 
            // RdbString
            // 
            this.RdbString.AutoSize = true;
            this.RdbString.Location = new System.Drawing.Point(100, 40);
            this.RdbString.Name = "RdbString";
            this.RdbString.Size = new System.Drawing.Size(59, 16);
            this.RdbString.TabIndex = 3;
            this.RdbString.Text = "字符串";
            this.RdbString.UseVisualStyleBackColor = true;
            // 
            // TxbTrigCMD
            // 
            this.TxbTrigCMD.Location = new System.Drawing.Point(14, 64);
            this.TxbTrigCMD.Name = "TxbTrigCMD";
            this.TxbTrigCMD.Size = new System.Drawing.Size(230, 21);
            this.TxbTrigCMD.TabIndex = 4;
            // 
            // BtnSetTrig
            // 
            this.BtnSetTrig.Location = new System.Drawing.Point(254, 63);
            this.BtnSetTrig.Name = "BtnSetTrig";
            this.BtnSetTrig.Size = new System.Drawing.Size(75, 23);
            this.BtnSetTrig.TabIndex = 5;
            this.BtnSetTrig.Text = "设置";
            this.BtnSetTrig.UseVisualStyleBackColor = true;
            this.BtnSetTrig.Click += new System.EventHandler(this.BtnSetTrig_Click);
            // 
            // FormEditTrigCMD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 98);
            this.Controls.Add(this.LabCurTrigName);
            this.Controls.Add(this.LabCurTrig);
            this.Controls.Add(this.RdbHex);
            this.Controls.Add(this.RdbString);
            this.Controls.Add(this.TxbTrigCMD);
            this.Controls.Add(this.BtnSetTrig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormEditTrigCMD";
            this.Text = "触发指令配置";
            this.Activated += new System.EventHandler(this.FormEditTrigCMD_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
