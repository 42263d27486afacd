/*
 * Lets the user switch individual barcode symbologies on or off and pick the output text encoding,
 * pushing each change to the device through the owning FormMain. Every checkbox and radio handler
 * writes one value into FormParent.DeviceCfgRead with SET_CFG and then calls
 * FormParent.DeviceConfigDataSend(0). The three buttons skip DeviceCfgRead and pass a fixed
 * command code straight to DeviceConfigDataSend. UpdateBarcodeType works the other way: it reads
 * each key back with READ_CFG and sets the controls to match. The noCheck flag joins the two
 * directions: while it is true, handlers ignore the CheckedChanged events raised by
 * UpdateBarcodeType's own assignments, so refreshing the form sends nothing back to the device.
 */
using System;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    public partial class FormBarcodeType : Form
    {
        /// <summary>
        /// Owning main form, which supplies both the shared configuration object DeviceCfgRead and
        /// the DeviceConfigDataSend call used by every handler. It is set once in the constructor;
        /// a null parent would throw NullReferenceException in the first handler that gets past its
        /// guard.
        /// </summary>
        FormMain FormParent;

        /// <summary>
        /// Device writes are suppressed while this is true. It starts true, so nothing is sent
        /// before the first UpdateBarcodeType has synced the controls, and only that method sets it
        /// back to false.
        /// </summary>
        bool noCheck = true;
        /// <summary>
        /// Stores the parent after InitializeComponent. The designer defaults, with every symbology
        /// checked and GBK selected, stay on screen until Load runs UpdateBarcodeType.
        /// </summary>
        public FormBarcodeType(FormMain parent)
        {
            InitializeComponent();
            this.FormParent = parent;
        }

        /// <summary>
        /// These buttons send a bare command code instead of editing DeviceCfgRead. None of them
        /// calls UpdateBarcodeType, so the checkboxes keep their current state after a press until
        /// the form is refreshed from DeviceCfgRead.
        /// </summary>
        private void BtnCloseAllBarcodeType_Click(object sender, EventArgs e)
        {
            FormParent.DeviceConfigDataSend(0x0800);
        }

        private void BtnOpenDefaultBarcodeType_Click(object sender, EventArgs e)
        {
            FormParent.DeviceConfigDataSend(0x1000);
        }

        private void BtnOpenAllBarcodeType_Click(object sender, EventArgs e)
        {
            FormParent.DeviceConfigDataSend(0x2000);
        }

        /// <summary>
        /// The encoding is stored in the single key 3340, with 0 for GBK, 4 for Unicode and 12 for
        /// UTF-8.
        /// </summary>
        private void RdbOutputGBK_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                // A radio switch raises CheckedChanged on both the button losing the check and the
                // one gaining it. Testing Checked here means only the newly selected button
                // writes, so each switch sends once.
                if (RdbOutputGBK.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(3340, 0);
                    FormParent.DeviceConfigDataSend(0);
                }
            }
        }

        private void RdbOutputUnicode_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (RdbOutputUnicode.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(3340, 4);
                    FormParent.DeviceConfigDataSend(0);
                }
            }
        }

        private void RdbOutputUTF8_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (RdbOutputUTF8.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(3340, 12);
                    FormParent.DeviceConfigDataSend(0);
                }
            }
        }

        #region 一维码
        /// <summary>
        /// Each symbology checkbox has its own DeviceCfgRead key, written as 1 when checked and 0
        /// when cleared. UpdateBarcodeType reads the same key with READ_CFG(key, 1), so a new
        /// symbology needs its key in both places. For UPC/EAN the key is 11777.
        /// </summary>
        private void ChbUPC_EAN_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbUPC_EAN.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(11777, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(11777, 0);
                }
                // The send runs after either branch, so clearing a box reaches the device just as
                // checking one does.
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbCode128_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbCode128.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(13057, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(13057, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbCode39_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbCode39.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(13825, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(13825, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbCode93_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbCode93.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(14593, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(14593, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbCode11_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbCode11.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(18689, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(18689, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbCodaBar_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbCodaBar.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(15361, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(15361, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbDataBar_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbDataBar.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(24321, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(24321, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbMSI_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbMSI.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(19457, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(19457, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }
        #endregion
        #region 二维码
        /// <summary>
        /// D25, I25, M25 and S25 follow the same 1/0 pattern, on keys 17153, 16385, 17921 and
        /// 23297.
        /// </summary>
        private void ChbD25_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbD25.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(17153, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(17153, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbI25_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbI25.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(16385, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(16385, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbM25_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbM25.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(17921, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(17921, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbS25_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbS25.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(23297, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(23297, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbQRCode_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbQRCode.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(16129, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(16129, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        private void ChbDM_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbDM.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(21505, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(21505, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }

        /// <summary>
        /// PDF417 is declared and laid out in the designer apart from the other checkboxes but
        /// behaves the same way, using key 21761.
        /// </summary>
        private void ChbPDF417_CheckedChanged(object sender, EventArgs e)
        {
            if (noCheck == false)
            {
                if (ChbPDF417.Checked)
                {
                    FormParent.DeviceCfgRead.SET_CFG(21761, 1);
                }
                else
                {
                    FormParent.DeviceCfgRead.SET_CFG(21761, 0);
                }
                FormParent.DeviceConfigDataSend(0);
            }
        }
        #endregion

        /// <summary>
        /// Copies DeviceCfgRead into the controls: first the fifteen symbology checkboxes, each
        /// from its own key, then one of the three encoding radios. It is public, so it can be
        /// called again whenever DeviceCfgRead changes, not only from Load.
        /// </summary>
        public void UpdateBarcodeType()
        {
            // This is set first because each Checked assignment below raises CheckedChanged when
            // it changes a control's state. Without it, a refresh would write each value straight
            // back and call DeviceConfigDataSend once for every control that changed.
            noCheck = true;
            #region 条码使能
            // READ_CFG(key, 1) decides checked or cleared. The keys are read in a different order
            // from the handlers, but each one matches the key its handler writes.
            if (FormParent.DeviceCfgRead.READ_CFG(11777, 1))
            {
                ChbUPC_EAN.Checked = true;
            }
            else
            {
                ChbUPC_EAN.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(13057, 1))
            {
                ChbCode128.Checked = true;
            }
            else
            {
                ChbCode128.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(13825, 1))
            {
                ChbCode39.Checked = true;
            }
            else
            {
                ChbCode39.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(14593, 1))
            {
                ChbCode93.Checked = true;
            }
            else
            {
                ChbCode93.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(18689, 1))
            {
                ChbCode11.Checked = true;
            }
            else
            {
                ChbCode11.Checked = false;
            }
            if (FormParent.DeviceCfgRead.READ_CFG(15361, 1))
            {
                ChbCodaBar.Checked = true;
            }
            else
            {
                ChbCodaBar.Checked = false;
            }
            if (FormParent.DeviceCfgRead.READ_CFG(24321, 1))
            {
                ChbDataBar.Checked = true;
            }
            else
            {
                ChbDataBar.Checked = false;
            }
            if (FormParent.DeviceCfgRead.READ_CFG(19457, 1))
            {
                ChbMSI.Checked = true;
            }
            else
            {
                ChbMSI.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(17153, 1))
            {
                ChbD25.Checked = true;
            }
            else
            {
                ChbD25.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(16385, 1))
            {
                ChbI25.Checked = true;
            }
            else
            {
                ChbI25.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(17921, 1))
            {
                ChbM25.Checked = true;
            }
            else
            {
                ChbM25.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(23297, 1))
            {
                ChbS25.Checked = true;
            }
            else
            {
                ChbS25.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(16129, 1))
            {
                ChbQRCode.Checked = true;
            }
            else
            {
                ChbQRCode.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(21761, 1))
            {
                ChbPDF417.Checked = true;
            }
            else
            {
                ChbPDF417.Checked = false;
            }

            if (FormParent.DeviceCfgRead.READ_CFG(21505, 1))
            {
                ChbDM.Checked = true;
            }
            else
            {
                ChbDM.Checked = false;
            }
            #endregion
            #region 数据编码
            // Unicode (4) is tested before UTF-8 (12), so Unicode is selected if READ_CFG reports
            // true for both. GBK is the fallback whenever neither test matches.
            if (FormParent.DeviceCfgRead.READ_CFG(3340, 4))
            {
                RdbOutputUnicode.Checked = true;
            }
            else if (FormParent.DeviceCfgRead.READ_CFG(3340, 12))
            {
                RdbOutputUTF8.Checked = true;
            }
            else
            {
                // Selecting one radio inside GrbOutputEncode clears the other two, so one
                // assignment per branch leaves exactly one encoding selected.
                RdbOutputGBK.Checked = true;
            }
            #endregion
            // Re-enabled only after every control is set; from here on, user clicks reach the
            // device.
            noCheck = false;
        }
        /// <summary>
        /// Load runs once, before the form is first shown, and gives the initial sync. Any later
        /// refresh must call UpdateBarcodeType directly.
        /// </summary>
        private void FormBarcodeType_Load(object sender, EventArgs e)
        {
            UpdateBarcodeType();
        }
    }
}
