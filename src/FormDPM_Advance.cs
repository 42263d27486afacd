/*
 * Edits two device settings held in the parent form's DeviceCfgRead: a mode value from 0 to 8,
 * shown as nine radio buttons, and a decode timeout typed into a text box. Load copies both values
 * from DeviceCfgRead into the controls. A user-driven radio change writes its number back with
 * SET_CFG and then calls DeviceConfigDataSend. When auto training is switched on,
 * DpmModeAutoChange cycles the radio buttons on its own, and so sends each new mode through those
 * same handlers. It stops once a barcode length above zero arrives.
 */
using System;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    public partial class FormDPM_Advance : Form
    {
        FormMain FormParent;
        /// <summary>
        /// Switched by BtnAutoSelect. DpmModeAutoChange reads it and clears it when a barcode is
        /// found.
        /// </summary>
        bool AutoCheck = false;
        /// <summary>
        /// Starts true so that CheckedChanged events raised before Load finishes are ignored. While
        /// it is true, setting Checked from code changes only the display and writes nothing to the
        /// device.
        /// </summary>
        bool noCheck = true;
        /// <summary>
        /// Index of the mode most recently tried by auto training. Because it starts at 0, the
        /// first step moves to mode 1.
        /// </summary>
        int check_num;
        /// <summary>
        /// True while the text box is open for editing and the button reads "设置". False after a
        /// successful send.
        /// </summary>
        bool IsSetTimeout = true;

        public FormDPM_Advance(FormMain parent)
        {
            InitializeComponent();
            this.FormParent = parent;
        }

        private void DPM_Advance_Load(object sender, EventArgs e)
        {
            noCheck = true;
            // If the stored value is outside 0 to 8, no case matches and the designer default,
            // mode 0, stays checked.
            Int32 dpm_mode = FormParent.DeviceCfgRead.GET_CFG(51471);
            switch (dpm_mode)
            {
                case 0:
                    RdbDpmMode0.Checked = true;
                    break;
                case 1:
                    RdbDpmMode1.Checked = true;
                    break;
                case 2:
                    RdbDpmMode2.Checked = true;
                    break;
                case 3:
                    RdbDpmMode3.Checked = true;
                    break;
                case 4:
                    RdbDpmMode4.Checked = true;
                    break;
                case 5:
                    RdbDpmMode5.Checked = true;
                    break;
                case 6:
                    RdbDpmMode6.Checked = true;
                    break;
                case 7:
                    RdbDpmMode7.Checked = true;
                    break;
                case 8:
                    RdbDpmMode8.Checked = true;
                    break;
            }
            TxbDecodeTimeout.Text = FormParent.DeviceCfgRead.GET_CFG(49663).ToString();
            // Cleared only after all controls are filled. From here on, a checked change is
            // treated as a user or auto-training choice and is sent to the device.
            noCheck = false;
        }

        private void RdbDpmMode0_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler acts only for the button that became checked. The button being
            // unchecked also raises CheckedChanged, and without this check it would send a second
            // write.
            if ((!noCheck) && (RdbDpmMode0.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 0);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void RdbDpmMode1_CheckedChanged(object sender, EventArgs e)
        {
            if ((!noCheck) && (RdbDpmMode1.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 1);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void RdbDpmMode2_CheckedChanged(object sender, EventArgs e)
        {
            if ((!noCheck) && (RdbDpmMode2.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 2);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void RdbDpmMode3_CheckedChanged(object sender, EventArgs e)
        {
            if ((!noCheck) && (RdbDpmMode3.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 3);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void RdbDpmMode4_CheckedChanged(object sender, EventArgs e)
        {
            if ((!noCheck) && (RdbDpmMode4.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 4);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void RdbDpmMode5_CheckedChanged(object sender, EventArgs e)
        {
            if ((!noCheck) && (RdbDpmMode5.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 5);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void RdbDpmMode6_CheckedChanged(object sender, EventArgs e)
        {
            if ((!noCheck) && (RdbDpmMode6.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 6);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void RdbDpmMode7_CheckedChanged(object sender, EventArgs e)
        {
            if ((!noCheck) && (RdbDpmMode7.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 7);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void RdbDpmMode8_CheckedChanged(object sender, EventArgs e)
        {
            if ((!noCheck) && (RdbDpmMode8.Checked == true))
            {
                FormParent.DeviceCfgRead.SET_CFG(51471, 8);
                FormParent.DeviceConfigDataSend(0u);
            }
        }

        private void BtnAutoSelect_Click(object sender, EventArgs e)
        {
            if (AutoCheck == true)
            {
                BtnAutoSelect.Text = "开启自动训练选择";
            }
            else
            {
                BtnAutoSelect.Text = "关闭自动训练选择";
            }
            // The label text is picked from the old value before the flip. The success label is
            // hidden on both start and stop.
            AutoCheck = !AutoCheck;
            LabFindSuccess.Visible = false;
            LabFindSuccess.Refresh();
        }

        /// <summary>
        /// Gives up immediately unless auto training is on. A positive barcode_len ends the search
        /// and leaves the current mode in place.
        /// </summary>
        public void DpmModeAutoChange(long frame, int barcode_len)
        {
            if (AutoCheck == false)
            {
                return;
            }
            if (barcode_len > 0)
            {
                AutoCheck = false;
                BtnAutoSelect.Text = "开启自动训练选择";
                LabFindSuccess.Visible = true;
                LabFindSuccess.Refresh();
                return;
            }
            // True only when the low four bits of frame are all set. For example, frames 15, 31
            // and 47 pass, so the mode moves on once every 16 consecutive frame numbers.
            if ((frame & 0xf) == 0xf)
            {
                check_num++;
                // Wraps the cycle as 1, 2, …, 8, 0, 1. Setting Checked raises that button's
                // CheckedChanged, which writes the mode and sends it, because noCheck is false by
                // now.
                if (check_num > 8)
                {
                    check_num = 0;
                }
                switch (check_num)
                {
                    case 0:
                        RdbDpmMode0.Checked = true;
                        break;
                    case 1:
                        RdbDpmMode1.Checked = true;
                        break;
                    case 2:
                        RdbDpmMode2.Checked = true;
                        break;
                    case 3:
                        RdbDpmMode3.Checked = true;
                        break;
                    case 4:
                        RdbDpmMode4.Checked = true;
                        break;
                    case 5:
                        RdbDpmMode5.Checked = true;
                        break;
                    case 6:
                        RdbDpmMode6.Checked = true;
                        break;
                    case 7:
                        RdbDpmMode7.Checked = true;
                        break;
                    case 8:
                        RdbDpmMode8.Checked = true;
                        break;
                }
            }
        }

        private void BtnDecodeTimeout_Click(object sender, EventArgs e)
        {
            // With IsSetTimeout false the click only unlocks the text box.
            if (IsSetTimeout == true)
            {
                try
                {
                    uint timeout = uint.Parse(TxbDecodeTimeout.Text);
                    // uint.Parse throws on empty, negative or non-numeric text, and the catch
                    // handles it the same way as a value above 255.
                    if (timeout > 255)
                    {
                        MessageBox.Show("请输入正确的0-255的数值,设置成0为永不超时。", "提示");
                        // Flips here and again after the try block, so a rejected value leaves
                        // IsSetTimeout true. The box stays enabled and the button keeps "设置".
                        IsSetTimeout = !IsSetTimeout;
                    }
                    else
                    {
                        FormParent.DeviceCfgRead.SET_CFG(49663, (UInt16)timeout);
                        FormParent.DeviceConfigDataSend(512u);
                    }
                }
                catch
                {
                    MessageBox.Show("请输入正确的0-255的数值,设置成0为永不超时。", "提示");
                    IsSetTimeout = !IsSetTimeout;
                }
            }
            // After a successful send this becomes false, which disables the box and shows "重设".
            // The next click flips it back to true and re-enables the box without sending
            // anything.
            IsSetTimeout = !IsSetTimeout;
            TxbDecodeTimeout.Enabled = IsSetTimeout;
            if (IsSetTimeout == true)
            {
                BtnDecodeTimeout.Text = "设置";
            }
            else
            {
                BtnDecodeTimeout.Text = "重设";
            }
        }
    }
}
