/*
 * Shows and edits a device's extra settings, which are held in the parent form's DeviceCfgRead
 * store under 16-bit keys. UpdateDeviceState copies that store into the controls, but only while
 * the refresh radio button is checked. On load the form switches into that mode, which first locks
 * the edit controls through RdbAlowChange_CheckedChanged and may call the parent's
 * SendReadBackCMD. Each edit handler writes one or more keys with SET_CFG and then calls the
 * parent's DeviceConfigDataSend(0). The trigger command is kept in ExtriTrigStr as hex text, and
 * IsLabShowStr chooses whether the label shows that text or the bytes decoded to characters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    public partial class ExtraState : Form
    {
        /// <summary>
        /// Owning main form; every read and write goes through its DeviceCfgRead, and every edit is
        /// sent through its DeviceConfigDataSend.
        /// </summary>
        private FormMain FormParent;
        public ExtraState(FormMain parent)
        {
            InitializeComponent();
            FormParent = parent;
        }
        /// <summary>
        /// Hex text of the trigger command, such as "0x1B 0x31", or the 无设置 placeholder when none
        /// is set. Both UpdateDeviceState and LabTrigCMD_DoubleClick build the label from it.
        /// </summary>
        private string ExtriTrigStr = "无设置";
        /// <summary>
        /// Refills the controls from the parent's store and does nothing unless RdbFleshData is
        /// checked. Setting Checked or SelectedIndex here raises that control's change handler
        /// whenever the value differs. That handler then writes the same setting back and calls
        /// DeviceConfigDataSend(0).
        /// </summary>
        public void UpdateDeviceState()
        {
            if (RdbFleshData.Checked) {
                //触发指令
                if (FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("D070", System.Globalization.NumberStyles.HexNumber), 16))
                {
                    // The D070 tests run in order, and the first that returns true wins. A tested
                    // value of 16*n selects n command bytes, so 16 gives one byte from E3FF and
                    // 112 gives seven. Each byte is formatted as 0x plus two hex digits, and the
                    // bytes are joined with spaces.
                    this.ExtriTrigStr = "0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E3FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2");
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("D070", System.Globalization.NumberStyles.HexNumber), 32))
                {
                    this.ExtriTrigStr = "0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E3FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E4FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2");
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("D070", System.Globalization.NumberStyles.HexNumber), 48))
                {
                    this.ExtriTrigStr = "0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E3FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                  " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E4FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                  " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E5FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2");
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("D070", System.Globalization.NumberStyles.HexNumber), 64))
                {
                    this.ExtriTrigStr = "0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E3FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E4FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E5FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E6FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2");
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("D070", System.Globalization.NumberStyles.HexNumber), 80))
                {
                    // From the fifth byte on, the bytes come from CDFF, CEFF and CFFF rather than
                    // continuing past E6FF.
                    this.ExtriTrigStr = "0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E3FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E4FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E5FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E6FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("CDFF", System.Globalization.NumberStyles.HexNumber)).ToString("X2");
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("D070", System.Globalization.NumberStyles.HexNumber), 96))
                {
                    this.ExtriTrigStr = "0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E3FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E4FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E5FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E6FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("CDFF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("CEFF", System.Globalization.NumberStyles.HexNumber)).ToString("X2");
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("D070", System.Globalization.NumberStyles.HexNumber), 112))
                {
                    this.ExtriTrigStr = "0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E3FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E4FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E5FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("E6FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("CDFF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("CEFF", System.Globalization.NumberStyles.HexNumber)).ToString("X2") +
                                   " 0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("CFFF", System.Globalization.NumberStyles.HexNumber)).ToString("X2");
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("D002", System.Globalization.NumberStyles.HexNumber), 2))
                {
                    // Reached only when no D070 length matched; this case reads a single byte from
                    // D1FF.
                    this.ExtriTrigStr = "0x" + FormParent.DeviceCfgRead.GET_CFG(UInt16.Parse("D1FF", System.Globalization.NumberStyles.HexNumber)).ToString("X2");
                }
                else
                {
                    // Resetting to the placeholder keeps a command from an earlier refresh from
                    // lingering when none is set now.
                    this.ExtriTrigStr = "无设置";
                }

                // Each flag below is a single READ_CFG test. The matching CheckedChanged handler
                // writes the same key with the same value when checked, and zero when cleared.
                if (FormParent.DeviceCfgRead.READ_CFG(0x6008, 8))
                {
                    ChbDataPrefix.Checked = true;                    
                }
                else
                {
                    ChbDataPrefix.Checked = false;
                }
                if (FormParent.DeviceCfgRead.READ_CFG(0x6002, 2))
                {
                    ChbDataSuffix.Checked = true;                    
                }
                else
                {
                    ChbDataSuffix.Checked = false;                    
                }
                if (FormParent.DeviceCfgRead.READ_CFG(0x6010, 16))
                {
                    ChbRfInfo.Checked = true;                    
                }
                else
                {
                    ChbRfInfo.Checked = false;                    
                }
                
                // Order matters because the 0x00 test comes first. Indexes 1 to 3 map to 0x00,
                // 0x40 and 0x20, which are the values CobStringEof_SelectedIndexChanged writes for
                // them. Index 0 is the fallback and is written back as 0x60.
                if (FormParent.DeviceCfgRead.READ_CFG(0x6060, 0x00))
                {
                    CobStringEof.SelectedIndex = 1;
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(0x6060, 0x40))
                {
                    CobStringEof.SelectedIndex = 2;
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(0x6060, 0x20))
                {
                    CobStringEof.SelectedIndex = 3;
                }
                else
                {
                    CobStringEof.SelectedIndex = 0;
                }

                // 0x10 maps to index 1 and 0x20 to index 2. Anything else shows index 0, which the
                // handler writes as 0x00.
                if (FormParent.DeviceCfgRead.READ_CFG(0xC930, 0x10))
                {
                    CobSerchLevel.SelectedIndex = 1;
                }
                else if (FormParent.DeviceCfgRead.READ_CFG(0xC930, 0x20))
                {
                    CobSerchLevel.SelectedIndex = 2;
                }
                else
                {
                    CobSerchLevel.SelectedIndex = 0;
                }

                
                // The box is disabled in refresh mode, but this programmatic change still raises
                // ChbLowContrast_CheckedChanged.
                this.ChbLowContrast.Checked =FormParent.DeviceCfgRead.READ_CFG(0xD080, 0x80);
                
                this.ChbExtraTrig.Checked =FormParent.DeviceCfgRead.READ_CFG(0xCA20, 0x20);
                
                // Uses the same decoding as LabTrigCMD_DoubleClick but does not toggle
                // IsLabShowStr, so a refresh keeps the display mode last chosen.
                if (IsLabShowStr&&!ExtriTrigStr.Contains("无设置"))
                {
                    if (Regex.IsMatch(ExtriTrigStr, @"(?i)[\da-f]{2}"))
                    {
                        // Each two-hex-digit match becomes one byte, and the 0x prefixes never
                        // match because x is not a hex digit. For "0x1B 0x31" the matches are 1B
                        // and 31, giving bytes 0x1B and 0x31.
                        MatchCollection CMDDis = Regex.Matches(ExtriTrigStr, @"(?i)[\da-f]{2}");
                        List<byte> TrigList = new List<byte>();
                        foreach (Match Dis in CMDDis)
                        {
                            TrigList.Add(byte.Parse(Dis.Value, System.Globalization.NumberStyles.HexNumber));
                        }
                        LabTrigCMD.Text = System.Text.Encoding.Default.GetString(TrigList.ToArray());
                    }
                    else
                    {
                        // Here the failure is shown in the label. The double-click handler instead
                        // reports the same case in a message box.
                        LabTrigCMD.Text = "转换成字符串失败";
                    }
                }
                else
                {
                    // Hex mode, or the placeholder when no command is set.
                    LabTrigCMD.Text = ExtriTrigStr;
                }
                //触发保持时长
                TxbTrigKeepTime.Text = (FormParent.DeviceCfgRead.GET_CFG(0x06FF)*100).ToString();
                //数据前缀
                List<byte> GetStr = new List<byte>();
                // Reads up to 15 bytes from 0x63FF, stepping 0x100 per byte, and stops at the
                // first zero. For example, bytes 0x41 0x42 0x00 give "AB". If none of the 15 bytes
                // is zero, all 15 are used.
                for (int i = 0; i < 15; i++)
                {
                    // The cast is needed because 0x63FF + 0x100*i is an int; the last slot, at i =
                    // 14, is 0x71FF.
                    byte BTemp = FormParent.DeviceCfgRead.GET_CFG((UInt16)(0x63FF+0x100*i));
                    
                    if (BTemp == 0)
                    {
                        break;
                    }
                    GetStr.Add(BTemp);                    
                }
                // Decodes with Encoding.Default, the same encoding BtnDataPrefix_Click uses to
                // write these bytes.
                TxbDataPrefix.Text = System.Text.Encoding.Default.GetString(GetStr.ToArray());
                // The list is reused for the next two strings, so it must be emptied between them.
                GetStr.Clear();
                //数据后缀
                for (int i = 0; i < 15; i++)
                {
                    // Suffix slots run from 0x72FF to 0x80FF, directly after the 15 prefix slots.
                    byte BTemp = FormParent.DeviceCfgRead.GET_CFG((UInt16)(0x72FF + 0x100 * i));

                    if (BTemp == 0)
                    {
                        break;
                    }
                    GetStr.Add(BTemp);
                }
                TxbDataSuffix.Text = System.Text.Encoding.Default.GetString(GetStr.ToArray());
                GetStr.Clear();
                for (int i = 0; i < 15; i++)
                {
                    // Failure-text slots start at 0x82FF, 0x1000 past the suffix base. This leaves
                    // the slot at 0x81FF between the two blocks, and it is not read here.
                    byte BTemp = FormParent.DeviceCfgRead.GET_CFG((UInt16)(0x82FF + 0x100 * i));

                    if (BTemp == 0)
                    {
                        break;
                    }
                    GetStr.Add(BTemp);
                }                
                TxbRfInfo.Text = System.Text.Encoding.Default.GetString(GetStr.ToArray());                
            }            
        }        

        private void ExtraState_Load(object sender, EventArgs e)
        {
            // Clearing this first raises RdbAlowChange_CheckedChanged. That makes the text boxes
            // read-only and disables the edit controls before UpdateDeviceState assigns them.
            RdbAlowChange.Checked = false;
            // Raises RdbFleshData_CheckedChanged, which sets the parent's UpdateAdjState and may
            // call SendReadBackCMD. Being checked is also what lets UpdateDeviceState run.
            RdbFleshData.Checked = true;
            UpdateDeviceState();            
            // This is false at this point, so the tip stays hidden until edit mode is chosen.
            LabTips.Visible=RdbAlowChange.Checked;
            // Replaces the designer's one-line tip with a four-line one; the \r\n breaks set the
            // wrapping because the label is AutoSize.
            LabTips.Text= "提示:1.修改参数后,可点击\r\n【实时更新状态】获取最新\r\n状态.2.双击触发指令可以\r\n切换HEX和字符串显示。";
        }

        /// <summary>
        /// Runs on both check and uncheck. LabTrigCMD is not in either list, so its double-click
        /// works in both modes.
        /// </summary>
        private void RdbAlowChange_CheckedChanged(object sender, EventArgs e)
        {
            if (RdbAlowChange.Checked)
            {
                TxbTrigKeepTime.ReadOnly = false;
                TxbDataPrefix.ReadOnly = false;
                TxbDataSuffix.ReadOnly = false;
                TxbRfInfo.ReadOnly = false;
                BtnTrigKeepTime.Enabled = true;
                BtnDataPrefix.Enabled = true;
                BtnDataSuffix.Enabled = true;
                BtnRfInfo.Enabled = true;
                ChbExtraTrig.Enabled = true;
                CobStringEof.Enabled = true;
                CobSerchLevel.Enabled = true;
                ChbLowContrast.Enabled = true;
                ChbDataSuffix.Enabled = true;
                ChbDataPrefix.Enabled = true ;
                ChbRfInfo.Enabled = true;
            }
            else
            {
                // Text boxes become read-only rather than disabled, so their text can still be
                // selected and copied.
                TxbTrigKeepTime.ReadOnly = true;
                TxbDataPrefix.ReadOnly = true;
                TxbDataSuffix.ReadOnly = true;
                TxbRfInfo.ReadOnly = true;
                BtnTrigKeepTime.Enabled = false;
                BtnDataPrefix.Enabled = false ;
                BtnDataSuffix.Enabled = false;
                BtnRfInfo.Enabled = false;
                ChbExtraTrig.Enabled = false;
                CobStringEof.Enabled = false;
                CobSerchLevel.Enabled = false;
                ChbLowContrast.Enabled = false ;
                ChbDataSuffix.Enabled = false;
                ChbDataPrefix.Enabled = false;
                ChbRfInfo.Enabled = false;
            }
        }

        private void BtnTrigKeepTime_Click(object sender, EventArgs e)
        {
            try {
                // The box shows milliseconds while the store keeps hundreds of them, using integer
                // division: 2050 becomes 20, and the next refresh shows 2000. Values up to 25599
                // pass because they divide to 255, but 25600 gives 256 and is refused.
                UInt32 Temp = UInt32.Parse(TxbTrigKeepTime.Text) / 100;
                if (Temp > 255)
                {
                    MessageBox.Show("最大为25500，超出范围，请重新输入");
                }
                else
                {
                    // At most 255 here; UpdateDeviceState multiplies it back by 100.
                    FormParent.DeviceCfgRead.SET_CFG(0x06FF, (ushort)Temp);
                    FormParent.DeviceConfigDataSend(0);
                }
            }
            catch
            {
                // Reached when the text is empty, negative, non-numeric or beyond UInt32, because
                // UInt32.Parse throws in each of these cases.
                MessageBox.Show("请正确输入100倍数值,最大为25500，0为无限长，单位为ms。");
            }
        }

        /// <summary>
        /// The limit is counted in Encoding.Default bytes, not characters. The text box's MaxLength
        /// also counts characters, so 15 multibyte characters pass MaxLength but fail this check.
        /// Bytes go to 0x63FF + 0x100*i, followed by a zero byte that UpdateDeviceState reads as
        /// the end. A full 15 bytes ends without the zero, which would fall on the suffix's first
        /// byte. An empty text writes only the zero, at 0x63FF.
        /// </summary>
        private void BtnDataPrefix_Click(object sender, EventArgs e)
        {
            try
            {
                string Temp = TxbDataPrefix.Text;
                if (System.Text.Encoding.Default.GetByteCount(Temp) > 15)
                {
                    MessageBox.Show("请正确输入字符串，最长15");                    
                }
                else
                {
                    byte[] btemp = System.Text.Encoding.Default.GetBytes(Temp);
                    int i = 0;
                    foreach (var item in btemp)
                    {                        
                        FormParent.DeviceCfgRead.SET_CFG((UInt16)(0x63FF+0x100*i), item);
                        i++;
                    }
                    if (i < 15)
                    {
                        FormParent.DeviceCfgRead.SET_CFG((UInt16)(0x63FF + 0x100 * i), 0);
                    }
                    FormParent.DeviceConfigDataSend(0);
                }
            }
            catch
            {
                MessageBox.Show("请正确输入字符串，最长15");
            }

        }

        /// <summary>
        /// Uses the same scheme as BtnDataPrefix_Click with base 0x72FF, so the 15-byte limit, the
        /// terminating zero and the empty-text case behave the same way.
        /// </summary>
        private void BtnDataSuffix_Click(object sender, EventArgs e)
        {
            try
            {
                string Temp = TxbDataSuffix.Text;
                if (System.Text.Encoding.Default.GetByteCount(Temp) > 15)
                {
                    MessageBox.Show("请正确输入字符串，最长15");
                }
                else
                {
                    byte[] btemp = System.Text.Encoding.Default.GetBytes(Temp);
                    int i = 0;
                    foreach (var item in btemp)
                    {
                        FormParent.DeviceCfgRead.SET_CFG((UInt16)(0x72FF + 0x100 * i), item);
                        i++;
                    }
                    if (i < 15)
                    {
                        FormParent.DeviceCfgRead.SET_CFG((UInt16)(0x72FF + 0x100 * i), 0);
                    }
                    FormParent.DeviceConfigDataSend(0);
                }
            }
            catch
            {
                MessageBox.Show("请正确输入字符串，最长15");
            }
        }

        /// <summary>
        /// Uses the same scheme again with base 0x82FF; its slots, 0x82FF to 0x90FF, all fit in
        /// UInt16.
        /// </summary>
        private void BtnRfInfo_Click(object sender, EventArgs e)
        {
            try
            {
                string Temp = TxbRfInfo.Text;
                if (System.Text.Encoding.Default.GetByteCount(Temp) > 15)
                {
                    MessageBox.Show("请正确输入字符串，最长15");
                }
                else
                {
                    byte[] btemp = System.Text.Encoding.Default.GetBytes(Temp);
                    int i = 0;
                    foreach (var item in btemp)
                    {
                        FormParent.DeviceCfgRead.SET_CFG((UInt16)(0x82FF + 0x100 * i), item);
                        i++;
                    }
                    if (i < 15)
                    {
                        FormParent.DeviceCfgRead.SET_CFG((UInt16)(0x82FF + 0x100 * i), 0);
                    }
                    FormParent.DeviceConfigDataSend(0);
                }
            }
            catch
            {
                MessageBox.Show("请正确输入字符串，最长15");
            }
        }

        /// <summary>
        /// Writes one of four values to 0x6060. An index outside 0 to 3, such as -1, writes nothing
        /// but still calls DeviceConfigDataSend(0).
        /// </summary>
        private void CobStringEof_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CobStringEof.SelectedIndex == 0)
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6060, 0x60);
            }
            else if (CobStringEof.SelectedIndex == 1)
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6060, 0x00);
            }
            else if (CobStringEof.SelectedIndex == 2)
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6060, 0x40);
            }
            else if (CobStringEof.SelectedIndex == 3)
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6060, 0x20);                
            }
            FormParent.DeviceConfigDataSend(0);
        }

        /// <summary>
        /// The three levels map to 0x00, 0x10 and 0x20 on 0xC930. As with the end-of-string box, an
        /// out-of-range index still sends.
        /// </summary>
        private void CobSerchLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CobSerchLevel.SelectedIndex == 0)
            {
                FormParent.DeviceCfgRead.SET_CFG(0xC930, 0x00);
            }
            else if (CobSerchLevel.SelectedIndex == 1)
            {
                FormParent.DeviceCfgRead.SET_CFG(0xC930, 0x10);
            }
            else if (CobSerchLevel.SelectedIndex == 2)
            {
                FormParent.DeviceCfgRead.SET_CFG(0xC930, 0x20);
            }
            FormParent.DeviceConfigDataSend(0);
        }

        /// <summary>
        /// Also runs when UpdateDeviceState sets Checked, so a refresh that changes the box calls
        /// DeviceConfigDataSend(0) too.
        /// </summary>
        private void ChbLowContrast_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbLowContrast.Checked)
            {
                FormParent.DeviceCfgRead.SET_CFG(0xD080, 0x80);                
            }
            else
            {
                FormParent.DeviceCfgRead.SET_CFG(0xD080, 0x00);                
            }
            FormParent.DeviceConfigDataSend(0);
        }

        /// <summary>
        /// Same pattern for 0xCA20: writes 0x20 when checked and zero otherwise.
        /// </summary>
        private void ChbExtraTrig_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbExtraTrig.Checked)
            {
                FormParent.DeviceCfgRead.SET_CFG(0xCA20, 0x20);
            }
            else
            {
                FormParent.DeviceCfgRead.SET_CFG(0xCA20, 0x00);
            }
            FormParent.DeviceConfigDataSend(0);
        }

        /// <summary>
        /// Writes 0x08, the value UpdateDeviceState tests for at 0x6008, or zero when cleared.
        /// </summary>
        private void ChbDataPrefix_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbDataPrefix.Checked)
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6008, 0x08);
            }
            else
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6008, 0x00);
            }
            FormParent.DeviceConfigDataSend(0);
        }

        /// <summary>
        /// Writes 0x02, the value tested at 0x6002, or zero when cleared.
        /// </summary>
        private void ChbDataSuffix_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbDataSuffix.Checked)
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6002, 0x02);
            }
            else
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6002, 0x00);
            }
            FormParent.DeviceConfigDataSend(0);
        }

        /// <summary>
        /// Writes 0x10, the value tested at 0x6010, or zero when cleared.
        /// </summary>
        private void ChbRfInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbRfInfo.Checked)
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6010, 0x10);
            }
            else
            {
                FormParent.DeviceCfgRead.SET_CFG(0x6010, 0x00);
            }
            FormParent.DeviceConfigDataSend(0);
        }         

        /// <summary>
        /// Runs on both check and uncheck. Only checking sets the parent's UpdateAdjState and, when
        /// READ_CFG(0x0003, 2) returns false, calls SendReadBackCMD. It does not call
        /// UpdateDeviceState itself.
        /// </summary>
        private void RdbFleshData_CheckedChanged(object sender, EventArgs e)
        {
            if (RdbFleshData.Checked)
            {
                FormParent.UpdateAdjState = true;
                if (!FormParent.DeviceCfgRead.READ_CFG(UInt16.Parse("0003", System.Globalization.NumberStyles.HexNumber), 2))
                {
                    FormParent.SendReadBackCMD();
                }
            }
            // Runs either way, so the tip follows the edit-mode button.
            LabTips.Visible = RdbAlowChange.Checked;
        }

        /// <summary>
        /// True shows the trigger command decoded to characters and false shows the hex text. It
        /// starts true, and only LabTrigCMD_DoubleClick changes it.
        /// </summary>
        private bool IsLabShowStr = true;
        private void LabTrigCMD_DoubleClick(object sender, EventArgs e)
        {
            // With no command set, the flag is not toggled, so the label keeps the placeholder and
            // the mode stays as it was.
            if (!ExtriTrigStr.Contains("无设置"))
            {
                IsLabShowStr = !IsLabShowStr;
            }
            if (IsLabShowStr && !ExtriTrigStr.Contains("无设置"))
            {
                if (Regex.IsMatch(ExtriTrigStr, @"(?i)[\da-f]{2}"))
                {
                    MatchCollection CMDDis = Regex.Matches(ExtriTrigStr, @"(?i)[\da-f]{2}");
                    List<byte> TrigList = new List<byte>();
                    foreach (Match Dis in CMDDis)
                    {
                        TrigList.Add(byte.Parse(Dis.Value, System.Globalization.NumberStyles.HexNumber));
                    }
                    LabTrigCMD.Text = System.Text.Encoding.Default.GetString(TrigList.ToArray());
                }
                else
                {
                    // Unlike UpdateDeviceState, this leaves the label text unchanged even though
                    // IsLabShowStr has already flipped.
                    MessageBox.Show("转换成字符串失败","提示");
                }
            }
            else
            {
                LabTrigCMD.Text = ExtriTrigStr;
            }
        }

       
    }
}
