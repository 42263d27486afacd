/*
 * A form that turns three hex fields (type, address and data) into a framed setting command,
 * previews it as they change and sends it through FormParent.DpmDevice. BuildCMD frames the
 * command with a CRC16 trailer, and CheckAck tests a reply against the same CRC. Replies arrive on
 * the link's read thread through CMD_Ack_CallBack and are marshalled to the UI thread for the log.
 * DeviceStateConect enables sending only while a link is up.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using 二维扫描引擎配置工具;

namespace 合杰DPM设备配置工具Winform.CMD_Tool
{
    /// <summary>
    /// Key caught by AddonKeySet: modifier bits (Ctrl 0x01, Shift 0x02, Alt 0x04) and the HID usage ID.
    /// </summary>
    public static class AddonKey
    {
        /// <summary>
        /// Static, so the last keys chosen persist between dialogs; read only after AddonKeySet
        /// closes with OK.
        /// </summary>
        public static byte flag_keycode;
        public static byte addon_keycode;
    }

    /// <summary>
    /// Builds a setting command (7E 00 type len addrHi addrLo data crcHi crcLo) from hex fields,
    /// sends it and logs the reader's replies.
    /// </summary>
    public class CMD_Tool : Form
    {
        /// <summary>
        /// Supplies DpmDevice, the link BtnSend_Click writes to.
        /// </summary>
        FormMain FormParent;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabType;
        private System.Windows.Forms.TextBox TxbType;
        private System.Windows.Forms.Label LabAddr;
        private System.Windows.Forms.TextBox TxbAddr;
        private System.Windows.Forms.Label LabData;
        private System.Windows.Forms.TextBox TxbData;
        private System.Windows.Forms.Button BtnAddonKey;
        private System.Windows.Forms.Label LabCMD;
        private System.Windows.Forms.TextBox TxbCMD;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.TextBox TxbLog;

        public CMD_Tool(FormMain parent)
        {
            InitializeComponent();
            FormParent = parent;
            // Fills the preview from the designer defaults: type 09, address 00CC, data 01.
            UpdateCMDPreview();
        }

        /// <summary>
        /// CRC-16/XMODEM: poly 0x1021, init 0, no reflection, no final xor.
        /// </summary>
        public static UInt16 CRC16(byte[] dat, int offset, int len)
        {
            UInt16 crc = 0;
            // Processes bytes offset to offset+len-1, most significant bit first; len 0 returns 0.
            for (int i = offset; i < offset + len; i++)
            {
                crc ^= (UInt16)(dat[i] << 8);
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 0x8000) != 0 ? (UInt16)((crc << 1) ^ 0x1021) : (UInt16)(crc << 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// 0x09, 0x00CC, {0x01} gives 7E 00 09 01 00 CC 01 9D D0.
        /// </summary>
        public static byte[] BuildCMD(byte type, UInt16 addr, byte[] data)
        {
            // Eight framing bytes: two header bytes, type, length, two address bytes and two CRC
            // bytes. Example: one data byte gives a 9-byte command.
            byte[] cmd = new byte[data.Length + 8];
            cmd[0] = 0x7E;
            cmd[1] = 0x00;
            cmd[2] = type;
            // Length is one byte, so GetCMD rejects data longer than 255 bytes.
            cmd[3] = (byte)data.Length;
            cmd[4] = (byte)(addr >> 8);
            cmd[5] = (byte)addr;
            data.CopyTo(cmd, 6);
            // The CRC covers type, length, address and data, but not the 7E 00 header.
            UInt16 crc = CRC16(cmd, 2, data.Length + 4);
            cmd[cmd.Length - 2] = (byte)(crc >> 8);
            cmd[cmd.Length - 1] = (byte)crc;
            return cmd;
        }

        /// <summary>
        /// True when the reply starts 02 00 00 01 and its last two bytes are the CRC of the bytes
        /// after "02 00".
        /// </summary>
        public static bool CheckAck(byte[] dat, int len)
        {
            // Six bytes is the shortest reply: four header bytes plus two CRC bytes.
            if (len < 6 || dat[0] != 0x02 || dat[1] != 0x00 || dat[2] != 0x00 || dat[3] != 0x01)
            {
                return false;
            }
            // len - 4 bytes from index 2; for a 6-byte reply that is just 00 01.
            UInt16 crc = CRC16(dat, 2, len - 4);
            return dat[len - 2] == (byte)(crc >> 8) && dat[len - 1] == (byte)crc;
        }

        public static string ToHex(byte[] dat, int len)
        {
            // Example: {0x7E, 0x00} gives "7E 00".
            return BitConverter.ToString(dat, 0, len).Replace("-", " ");
        }

        /// <summary>
        /// Hex bytes, spaces allowed between them ("01 02" or "0102"). Null when empty or not hex.
        /// </summary>
        private static byte[] ParseHex(string str)
        {
            // Spaces are removed before pairing, so "0 1" reads as the single byte 01, and "123"
            // has odd length and gives null.
            string s = str.Replace(" ", "");
            if (s.Length == 0 || s.Length % 2 != 0)
            {
                return null;
            }
            byte[] dat = new byte[s.Length / 2];
            for (int i = 0; i < dat.Length; i++)
            {
                if (!byte.TryParse(s.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, null, out dat[i]))
                {
                    return null;
                }
            }
            return dat;
        }

        /// <summary>
        /// The command from the three fields, or null when any of them is empty or bad hex.
        /// </summary>
        private byte[] GetCMD()
        {
            byte type;
            UInt16 addr;
            byte[] data = ParseHex(TxbData.Text);
            // Type and address are plain hex with no 0x prefix; the designer caps them at 2 and 4
            // characters.
            if (!byte.TryParse(TxbType.Text.Trim(), NumberStyles.AllowHexSpecifier, null, out type)
                || !UInt16.TryParse(TxbAddr.Text.Trim(), NumberStyles.AllowHexSpecifier, null, out addr)
                || data == null || data.Length > 255)
            {
                return null;
            }
            return BuildCMD(type, addr, data);
        }

        private void UpdateCMDPreview()
        {
            byte[] cmd = GetCMD();
            // Bad input clears the preview instead of showing an error.
            TxbCMD.Text = cmd == null ? "" : ToHex(cmd, cmd.Length);
        }

        private void TxbField_TextChanged(object sender, EventArgs e)
        {
            UpdateCMDPreview();
        }

        public void DeviceStateConect(bool connected)
        {
            if (IsDisposed)
            {
                return;
            }
            // The link reports state from its own threads, so the call is reposted to the UI
            // thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(DeviceStateConect), connected);
                return;
            }
            BtnSend.Enabled = connected;
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            byte[] cmd = GetCMD();
            if (cmd == null)
            {
                MessageBox.Show("请输入正确的十六进制数据", "提示");
                return;
            }
            // The preview is refreshed from the exact bytes sent, so the log matches them.
            TxbCMD.Text = ToHex(cmd, cmd.Length);
            TxbLog.AppendText("发送: " + TxbCMD.Text + "\r\n");
            // Sent without waiting; any reply shows up later through CMD_Ack_CallBack.
            FormParent.DpmDevice.SendData(cmd, cmd.Length);
        }

        private void BtnAddonKey_Click(object sender, EventArgs e)
        {
            using (AddonKeySet keySet = new AddonKeySet())
            {
                if (keySet.ShowDialog(this) == DialogResult.OK)
                {
                    // Example: flag 0x01 and key 0x04 give "01 04"; setting the text fires
                    // TxbField_TextChanged, which refreshes the preview.
                    TxbData.Text = AddonKey.flag_keycode.ToString("X2") + " " + AddonKey.addon_keycode.ToString("X2");
                }
            }
        }

        /// <summary>
        /// Called on the link's read thread; the bytes are copied before the UI thread shows them.
        /// </summary>
        public void CMD_Ack_CallBack(byte[] dat, int len)
        {
            if (IsDisposed)
            {
                return;
            }
            byte[] ack = new byte[len];
            Array.Copy(dat, ack, len);
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new Action<byte[]>(ShowAck), ack);
                }
                catch (InvalidOperationException)
                {
                    // closed meanwhile
                }
            }
            else
            {
                ShowAck(ack);
            }
        }

        private void ShowAck(byte[] ack)
        {
            // CheckAck judges each received chunk on its own.
            TxbLog.AppendText("接收: " + ToHex(ack, ack.Length) + (CheckAck(ack, ack.Length) ? "  设置成功" : "  设置失败") + "\r\n");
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
            this.LabType = new System.Windows.Forms.Label();
            this.TxbType = new System.Windows.Forms.TextBox();
            this.LabAddr = new System.Windows.Forms.Label();
            this.TxbAddr = new System.Windows.Forms.TextBox();
            this.LabData = new System.Windows.Forms.Label();
            this.TxbData = new System.Windows.Forms.TextBox();
            this.BtnAddonKey = new System.Windows.Forms.Button();
            this.LabCMD = new System.Windows.Forms.Label();
            this.TxbCMD = new System.Windows.Forms.TextBox();
            this.BtnSend = new System.Windows.Forms.Button();
            this.TxbLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LabType
            // 
            this.LabType.AutoSize = true;
            this.LabType.Location = new System.Drawing.Point(12, 15);
            this.LabType.Name = "LabType";
            this.LabType.Size = new System.Drawing.Size(47, 12);
            this.LabType.TabIndex = 0;
            this.LabType.Text = "类型:0x";
            // 
            // TxbType
            // 
            this.TxbType.Location = new System.Drawing.Point(60, 12);
            this.TxbType.MaxLength = 2;
            this.TxbType.Name = "TxbType";
            this.TxbType.Size = new System.Drawing.Size(30, 21);
            this.TxbType.TabIndex = 1;
            this.TxbType.Text = "09";
            this.TxbType.TextChanged += new System.EventHandler(this.TxbField_TextChanged);
            // 
            // LabAddr
            // 
            this.LabAddr.AutoSize = true;
            this.LabAddr.Location = new System.Drawing.Point(104, 15);
            this.LabAddr.Name = "LabAddr";
            this.LabAddr.Size = new System.Drawing.Size(47, 12);
            this.LabAddr.TabIndex = 2;
            this.LabAddr.Text = "地址:0x";
            // 
            // TxbAddr
            // 
            this.TxbAddr.Location = new System.Drawing.Point(152, 12);
            this.TxbAddr.MaxLength = 4;
            this.TxbAddr.Name = "TxbAddr";
            this.TxbAddr.Size = new System.Drawing.Size(44, 21);
            this.TxbAddr.TabIndex = 3;
            this.TxbAddr.Text = "00CC";
            this.TxbAddr.TextChanged += new System.EventHandler(this.TxbField_TextChanged);
            // 
            // LabData
            // 
            this.LabData.AutoSize = true;
            this.LabData.Location = new System.Drawing.Point(12, 45);
            this.LabData.Name = "LabData";
            this.LabData.Size = new System.Drawing.Size(47, 12);
            this.LabData.TabIndex = 4;
            this.LabData.Text = "数据:0x";
            // 
            // TxbData
            // 
            this.TxbData.Location = new System.Drawing.Point(60, 42);
            this.TxbData.Name = "TxbData";
            this.TxbData.Size = new System.Drawing.Size(206, 21);
            this.TxbData.TabIndex = 5;
            this.TxbData.Text = "01";
            this.TxbData.TextChanged += new System.EventHandler(this.TxbField_TextChanged);
            // 
            // BtnAddonKey
            // 
            this.BtnAddonKey.Location = new System.Drawing.Point(276, 41);
            this.BtnAddonKey.Name = "BtnAddonKey";
            this.BtnAddonKey.Size = new System.Drawing.Size(75, 23);
            this.BtnAddonKey.TabIndex = 6;
            this.BtnAddonKey.Text = "附加键";
            this.BtnAddonKey.UseVisualStyleBackColor = true;
            this.BtnAddonKey.Click += new System.EventHandler(this.BtnAddonKey_Click);
            // 
            // LabCMD
            // 
            this.LabCMD.AutoSize = true;
            this.LabCMD.Location = new System.Drawing.Point(12, 75);
            this.LabCMD.Name = "LabCMD";
            this.LabCMD.Size = new System.Drawing.Size(35, 12);
            this.LabCMD.TabIndex = 7;
            this.LabCMD.Text = "指令:";
            // 
            // TxbCMD
            // 
            this.TxbCMD.Location = new System.Drawing.Point(60, 72);
            this.TxbCMD.Name = "TxbCMD";
            this.TxbCMD.ReadOnly = true;
            this.TxbCMD.Size = new System.Drawing.Size(206, 21);
            this.TxbCMD.TabIndex = 8;
            // 
            // BtnSend
            // 
            this.BtnSend.Enabled = false;
            this.BtnSend.Location = new System.Drawing.Point(276, 71);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(75, 23);
            this.BtnSend.TabIndex = 9;
            this.BtnSend.Text = "发送";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // TxbLog
            // 
            this.TxbLog.Location = new System.Drawing.Point(14, 103);
            this.TxbLog.Multiline = true;
            this.TxbLog.Name = "TxbLog";
            this.TxbLog.ReadOnly = true;
            this.TxbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxbLog.Size = new System.Drawing.Size(337, 120);
            this.TxbLog.TabIndex = 10;
            // 
            // CMD_Tool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 235);
            this.Controls.Add(this.LabType);
            this.Controls.Add(this.TxbType);
            this.Controls.Add(this.LabAddr);
            this.Controls.Add(this.TxbAddr);
            this.Controls.Add(this.LabData);
            this.Controls.Add(this.TxbData);
            this.Controls.Add(this.BtnAddonKey);
            this.Controls.Add(this.LabCMD);
            this.Controls.Add(this.TxbCMD);
            this.Controls.Add(this.BtnSend);
            this.Controls.Add(this.TxbLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "CMD_Tool";
            this.Text = "命令配置工具";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
