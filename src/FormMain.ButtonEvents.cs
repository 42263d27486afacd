/*
 * Turns the main form's buttons, slider steps, check boxes and menu items into device commands.
 * Most handlers first write values into the configuration table with DeviceCfgRead.SET_CFG and
 * then call DeviceConfigDataSend with an action value that selects what the device applies, so
 * SET_CFG must come before the send. The shared UpdateAdjState flag keeps slider and check-box
 * changes local while it is true. A few commands skip the table and send raw bytes through
 * DpmDevice.SendData, picking the RS232 or HID byte layout from the connection state. Three
 * parameter templates live in their own configuration keys and can be saved from, or loaded back
 * into, the four adjustment sliders.
 */
using HJ_AutoConectDevice;
using ModuleSetting_n;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using KEY_Send_n;
using System.Resources;
using System.Timers;

namespace 合杰DPM设备配置工具Winform
{       
    public partial class FormMain : Form
    {       
        /// <summary>
        /// Lowers the white-light slider by one step and pushes the scaled value to the device;
        /// BtnWhileLightAdd_Click is the same in the other direction.
        /// </summary>
        private void BtnWhileLightDec_Click(object sender, EventArgs e)
        {
            // The bound check matters because assigning a TrackBar value outside Minimum..Maximum
            // throws ArgumentOutOfRangeException.
            if (TrbWhileLight.Value != TrbWhileLight.Minimum)
            {
                TrbWhileLight.Value--;
                // While UpdateAdjState is true, only the slider moves: nothing is written to the
                // table or sent.
                if (UpdateAdjState == false)
                {
                    // The slider value is scaled by 2.55 and truncated, e.g. 50 * 2.55 = 127.49… →
                    // 127; the template loaders below reverse this with a ceiling division.
                    DeviceCfgRead.SET_CFG(0x04FF, (UInt16)(TrbWhileLight.Value * 2.55));
                    DeviceConfigDataSend(PARA_ACTION_LED_PWM);
                }
            }
        }


        /// <summary>
        /// Raises the slider by one step, up to Maximum, and sends it the same way as the decrement
        /// handler.
        /// </summary>
        private void BtnWhileLightAdd_Click(object sender, EventArgs e)
        {
            if (TrbWhileLight.Value != TrbWhileLight.Maximum)
            {
                TrbWhileLight.Value ++;
                if (UpdateAdjState == false)
                {
                    DeviceCfgRead.SET_CFG(0x04FF, (UInt16)(TrbWhileLight.Value*2.55));
                    DeviceConfigDataSend(PARA_ACTION_LED_PWM);
                }
            }
        }

        /// <summary>
        /// Exposure steps send the raw slider value with no unit conversion, unlike the template
        /// loaders, which convert it when RdbExpUintMs is checked.
        /// </summary>
        private void BtnExpTimeDec_Click(object sender, EventArgs e)
        {
            if (TrbExpTime.Value != TrbExpTime.Minimum)
            {
                TrbExpTime.Value--;
                if (UpdateAdjState == false)
                {
                    DeviceCfgRead.SET_CFG(0x11FF, (UInt16)TrbExpTime.Value);
                    DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ);
                }
            }
        }

        private void BtnExpTimeAdd_Click(object sender, EventArgs e)
        {
            if (TrbExpTime.Value != TrbExpTime.Maximum)
            {
                TrbExpTime.Value ++;
                if (UpdateAdjState == false)
                {
                    DeviceCfgRead.SET_CFG(0x11FF, (UInt16)TrbExpTime.Value);
                    DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ);
                }
            }
        }

        /// <summary>
        /// Gain steps write the slider value unchanged and reuse the sensor-adjust action that
        /// exposure uses.
        /// </summary>
        private void BtnGlbGainDec_Click(object sender, EventArgs e)
        {
            if (TrbGlbGain.Value != TrbGlbGain.Minimum)
            {
                TrbGlbGain.Value--;
                if (UpdateAdjState == false)
                {
                    DeviceCfgRead.SET_CFG(0xC8FF, (UInt16)TrbGlbGain.Value);
                    DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ);
                }
            }
        }

        private void BtnGlbGainAdd_Click(object sender, EventArgs e)
        {
            if (TrbGlbGain.Value != TrbGlbGain.Maximum )
            {
                TrbGlbGain.Value ++;
                if (UpdateAdjState == false)
                {
                    DeviceCfgRead.SET_CFG(0xC8FF, (UInt16)TrbGlbGain.Value);
                    DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ);
                }
            }
        }

        /// <summary>
        /// The extra-LED value is sent with action 0, so no specific apply action is requested for
        /// it.
        /// </summary>
        private void BtnExtraLEDDec_Click(object sender, EventArgs e)
        {
            if (TrbExtraLED.Value != TrbExtraLED.Minimum)
            {
                TrbExtraLED.Value--;
                if (UpdateAdjState == false)
                {
                    DeviceCfgRead.SET_CFG(0x15FF, (UInt16)TrbExtraLED.Value);
                    DeviceConfigDataSend(0);
                }
            }
        }

        private void BtnExtraLEDAdd_Click(object sender, EventArgs e)
        {
            if (TrbExtraLED.Value != TrbExtraLED.Maximum)
            {
                TrbExtraLED.Value++;
                if (UpdateAdjState == false)
                {
                    DeviceCfgRead.SET_CFG(0x15FF, (UInt16)TrbExtraLED.Value);
                    DeviceConfigDataSend(0);
                }
            }
        }


        /// <summary>
        /// Has three paths: with no connection it sends a key through KEY_Send; over RS232 it sends
        /// a fixed leave-debug command and closes the link; over HID it writes debug-mode settings
        /// and saves.
        /// </summary>
        private void BtnOpenDebugMode_Click(object sender, MouseEventArgs e)
        {
            if (DpmDevice.IsConnect() == false)
            {
                //连接状态中没有当前通讯方式则自动发送快捷键打开调试模式(如果支持)
                KEY_Send.SpecialKey(true);
                // System.Timers.Timer raises Elapsed on a thread-pool thread, and AutoReset
                // defaults to true, so AutoResetKey_Elapsed runs every second until that handler
                // stops the timer.
                System.Timers.Timer AutoResetKeyTimer = new System.Timers.Timer(1000);
                AutoResetKeyTimer.Elapsed += AutoResetKey_Elapsed;
                AutoResetKeyTimer.Start();

                // Clears SendConfigDataEn on the not-connected path only.
                SendConfigDataEn = false;
            }
            else
            {
                //RS232通讯模式下退出调试模式 
                if (DpmDevice.IsRS232Connected() == true)
                {
                    // A fixed seven-byte command, sent whole with offset 0 and length 7.
                    byte[] RS232_DisDebugModeCMD = { 0x32, 0x33, 0x32, 0x43, 0x4D, 0x44, 0x30 };
                    DpmDevice.SendData(RS232_DisDebugModeCMD, 0, 7);
                    // The one-second sleep blocks the UI thread and gives the device time before
                    // the form marks it disconnected.
                    Thread.Sleep(1000);
                    // The state change runs before CloseDevice, so the form is updated while the
                    // device object is still open.
                    DeviceStateChange(false);
                    DpmDevice.CloseDevice();
                }
                else
                {
                    //切换外部添加相关参数

                    if (ChbTrigTypeByExit.Checked == true )
                    {
                        // Applied only when the external-trigger box is checked; it is written
                        // together with the debug-mode entry below and goes out in the same send.
                        DeviceCfgRead.SET_CFG(0x0003, 0);
                    }

                    if (ChbCloseSaveCOMMode.Checked == true)
                    {
                        // This is where the warning shown by ChbCloseSaveCOMMode_CheckedChanged
                        // takes effect: the value is written only on this HID path.
                        DeviceCfgRead.SET_CFG(0x0D03, 3);
                    }

                    //USB HID通讯切换到调试模式
                    DeviceCfgRead.SET_CFG(0xCC01, 0);
                    // Combines the save-now action with 0x00002, the same action value
                    // BtnRestartDevice_MouseClick sends on its own.
                    DeviceConfigDataSend(PARA_ACTION_SAVE_NOW | 0x00002);
                    
                }             
            }
        }

        /// <summary>
        /// Sends action 0x00008 twice with a 200 ms pause between sends; the pause blocks the UI
        /// thread.
        /// </summary>
        private void BtnSaveToUser_MouseClick(object sender, MouseEventArgs e)
        {
            DeviceConfigDataSend(0x00008);
            Thread.Sleep(200);
            DeviceConfigDataSend(0x00008);

            // Logs the clicked button's own caption, so the sender must be a Button or the cast
            // throws.
            TxbShowMessage.AppendText("【" + ((Button)sender).Text + "】" + System.Environment.NewLine);
        }

        /// <summary>
        /// Sends the save-now action twice, the same way BtnSaveToUser_MouseClick sends its action.
        /// </summary>
        private void BtnSaveNow_MouseClick(object sender, MouseEventArgs e)
        {
            DeviceConfigDataSend(PARA_ACTION_SAVE_NOW);
            Thread.Sleep(200);
            DeviceConfigDataSend(PARA_ACTION_SAVE_NOW);
            TxbShowMessage.AppendText("【" + ((Button)sender).Text + "】" + System.Environment.NewLine);
        }

        /// <summary>
        /// Nothing is sent or logged unless the user answers Yes.
        /// </summary>
        private void BtnRecoverFactory_MouseClick(object sender, MouseEventArgs e)
        {
            DialogResult result = MessageBox.Show("确定要恢复出厂设置?", "提示", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                DeviceConfigDataSend(PARA_ACTION_RECOVER_FACTORY);
                TxbShowMessage.AppendText("【" + ((Button)sender).Text + "】" + System.Environment.NewLine);
            }
        }




        private void BtnRecoverUser_MouseClick(object sender, MouseEventArgs e)
        {
            DialogResult result = MessageBox.Show("确定要恢复用户设置?", "提示", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                DeviceConfigDataSend(PARA_ACTION_RECOVER_USER);
                TxbShowMessage.AppendText("【" + ((Button)sender).Text + "】" + System.Environment.NewLine);
            }
        }

        /// <summary>
        /// Sends action 0x00002 without a confirmation dialog.
        /// </summary>
        private void BtnRestartDevice_MouseClick(object sender, MouseEventArgs e)
        {
            //调试工具重启
            DeviceConfigDataSend(0x00002);
                TxbShowMessage.AppendText("【" + ((Button)sender).Text + "】" + System.Environment.NewLine);
        }

        


        /// <summary>
        /// Starts ROI selection: confines the mouse to the image panel and covers the shown image
        /// with a mask layer.
        /// </summary>
        private void BtnImageRoiSet_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Point location;
                Size size;

                // When configuration entry 0xCA03 bit 0 reads true, the clip area is 5 pixels
                // shorter; the top-left corner is worked out the same way in both branches.
                if (DeviceCfgRead.READ_CFG(0xCA03, 0) == true)
                {
                    // Builds screen coordinates by adding the form's location to each nested
                    // panel's location, plus a 2-pixel inset.
                    location = new Point(this.Location.X + PanImage.Location.X + PanImageShow.Location.X 
                        + PanMain.Location.X + 2, this.Location.Y + PanImage.Location.Y 
                        + PanImageShow.Location.Y + PanMain.Location.Y + 2);

                    size = new Size(PanImage.Size.Width - 2, PanImage.Size.Height - 2 - 5);
                }
                else
                {
                    location = new Point(this.Location.X + PanImage.Location.X + PanImageShow.Location.X
                        + PanMain.Location.X + 2, this.Location.Y + PanImage.Location.Y
                        + PanImageShow.Location.Y + PanMain.Location.Y + 2);

                    size = new Size(PanImage.Size.Width - 2, PanImage.Size.Height - 2);
                }

                // The selection flags are set before clipping, so the mouse handlers see selection
                // mode while the cursor is confined.
                IsSelectRoi = true;
                IsSelectOK = false;

                // Cursor.Clip holds the pointer inside this rectangle until it is set to
                // Rectangle.Empty, as the catch block does.
                Cursor.Clip = new Rectangle(location, size);

                // The mask is drawn on a clone so the ImageShow bitmap is never painted over.
                MaskImg = (Bitmap)ImageShow.Clone();
                Graphics graph = Graphics.FromImage(MaskImg);

                MaskRegion = new Region(new Rectangle(new Point(0, 0), MaskImg.Size));
                graph.FillRegion(MaskBrush, MaskRegion);

                PanImage.BackgroundImage = MaskImg;
                // The Graphics is disposed only on the success path; the region and bitmap stay in
                // use as the panel background.
                graph.Dispose();
            }
            catch
            {
                // On any failure, selection mode ends and the cursor is released, so the pointer
                // is not left trapped.
                IsSelectRoi = false;
                IsSelectPress = false;
                Cursor.Clip = Rectangle.Empty;
            }
        }

        /// <summary>
        /// Sends the stored TrigCMD bytes, passing 9 as the second argument, and logs the button
        /// caption.
        /// </summary>
        private void BtnTrigTypeByPC_MouseClick(object sender, MouseEventArgs e)
        {
            DpmDevice.SendData(TrigCMD, 9);
            TxbShowMessage.AppendText("【" + ((Button)sender).Text + "】" + System.Environment.NewLine);
        }


        /// <summary>
        /// Toggles between two raw-image commands on each click, flipping is_get_rawimg and the
        /// button text.
        /// </summary>
        private void BtnGetRawImage_MouseClick(object sender, MouseEventArgs e)
        {
            byte[] CurCMD = { 0x32, 0x33, 0x32, 0x43, 0x4D, 0x44, 0x49 };

            // Trace: with the flag false, the last byte becomes '9', the flag turns true, and on
            // HID the last four bytes become N,e,x,t; the next click sets 'I', turns the flag
            // false and sends the HID bytes unchanged.
            if (is_get_rawimg == true)
            {
                CurCMD[6] = (byte)'I';
                BtnGetRawImage.Text = "继续调试";
            }
            else
            {
                CurCMD[6] = (byte)'9';
                BtnGetRawImage.Text = "获取原图";
            }

            // The flag flips before either send, so the HID branch below checks the new state.
            is_get_rawimg = !is_get_rawimg;
            //串口通讯模式
            if(DpmDevice.IsRS232Connected() == true)
            {
                // On RS232 only the seven-byte command goes out; the return stops the HID command
                // from being sent as well.
                DpmDevice.SendData(CurCMD, 0, 7);
                return;
            }
            // The HID command has a different eight-byte layout from the RS232 one; its last four
            // bytes are overwritten when the flag is now true.
            byte[] RawImgCMD_HID = { 0x2E, 0x80, 0x80, 0x2E, (byte)'G', (byte)'r', (byte)'a', (byte)'w' };

            if (is_get_rawimg == true)
            {
                RawImgCMD_HID[4] = (byte)'N';
                RawImgCMD_HID[5] = (byte)'e';
                RawImgCMD_HID[6] = (byte)'x';
                RawImgCMD_HID[7] = (byte)'t';
            }
            DpmDevice.SendData(RawImgCMD_HID, 0, 8);
        }


        /// <summary>
        /// 自动模式反交互反复解码时间间隔配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAutoModeInverse_MouseClick(object sender, MouseEventArgs e)
        {
            // The tip is hidden first so a message left from an earlier failed try disappears on
            // success.
            LabInvertTips.Visible = false;
            // Both fields must hold integers. Nothing is written if either is empty or non-numeric.
            try
            {
                // If only the second parse fails, TrigInverseTime keeps its new value even though
                // nothing is written or sent.
                TrigInverseTime = Int32.Parse(TxbAutoModeInverse.Text);
                SameCodeDlyTime = Int32.Parse(TxbSameCodeDelay.Text);
            }
            catch
            {
                LabInvertTips.Text = "请输入正确的数值";
                LabInvertTips.Visible = true;
                return;
            }
            // A zero delay writes 0 to entry 0x1380 and leaves 0x137F as it was; any other value
            // writes both entries.
            if (SameCodeDlyTime != 0)
            {
                // Milliseconds are stored in units of 100 with integer division, e.g. 1550 → 15,
                // so the remainder is dropped.
                DeviceCfgRead.SET_CFG(0x137F, (UInt16)(SameCodeDlyTime / 100));

                DeviceCfgRead.SET_CFG(0x1380, 128);
            }
            else
            {
                DeviceCfgRead.SET_CFG(0x1380, 0);
            }

            // The inverse-trigger time uses the same units of 100, e.g. 2000 → 20.
            DeviceCfgRead.SET_CFG(0x05FF, (UInt16)(TrigInverseTime / 100));

            DeviceConfigDataSend(0);
        }


        private void BtnClearMessage_MouseClick(object sender, MouseEventArgs e)
        {
            // The output box is cleared only when the user confirms with OK.
            if (MessageBox.Show("是否清除输出信息?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                TxbShowMessage.Clear();
            }
        }

        /// <summary>
        /// Makes the two trigger-type check boxes act like radio buttons: clicking one checks it
        /// and clears the other, and clicking a box that is already checked leaves it checked.
        /// </summary>
        private void ChbTrigTypeByExit_MouseClick(object sender, MouseEventArgs e) 
        {
            ChbTrigTypeByExit.Checked = true;
            ChbTrigTypeByAuto.Checked = false;
        }

        private void ChbTrigTypeByAuto_MouseClick(object sender, MouseEventArgs e)
        {
            ChbTrigTypeByAuto.Checked = true;
            ChbTrigTypeByExit.Checked = false;
        }
        
        /// <summary>
        /// 重写按键响应函数:禁用控件上下左右控制
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning false without calling the base skips the form's own dialog-key handling,
            // such as focus moves, for the four arrow keys, Return and Space.
            if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right
                || keyData == Keys.Return || keyData == Keys.Space)
            {
                return false;
            }

            return base.ProcessDialogKey(keyData);//注意此处需返回继承到的模块方法,会返回是否选中控件之前的状态
        }


        /// <summary>
        /// A right click loads template 1 into the sliders and applies it live; any other button
        /// asks to save the current sliders as template 1.
        /// </summary>
        private void BtnSavePara1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Reverses the 2.55 scaling with a ceiling division: a stored 127 gives (12700 +
                // 254) / 255 = 50. Each stored value must fall inside its slider's range, or the
                // assignment throws.
                TrbWhileLight.Value = (DeviceCfgRead.GET_CFG(0xF7FF) * 100 + 254) / 255;
                TrbExpTime.Value = DeviceCfgRead.GET_CFG(0xF4FF);
                TrbGlbGain.Value = DeviceCfgRead.GET_CFG(0xF1FF);
                TrbExtraLED.Value = DeviceCfgRead.GET_CFG(0xFAFF);
                // With the ms unit selected, the exposure is converted before it is written, e.g.
                // (100 + 16) / 16.66 = 6.96 → 6; otherwise the raw value goes out.
                if (RdbExpUintMs.Checked == true)
                {
                    DeviceCfgRead.SET_CFG(0x11FF, (UInt16)((TrbExpTime.Value + 16)/16.66));
                }
                else
                {
                    DeviceCfgRead.SET_CFG(0x11FF, (UInt16)TrbExpTime.Value);
                }
                DeviceCfgRead.SET_CFG(0x04FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xC8FF, (UInt16)TrbGlbGain.Value);
                DeviceCfgRead.SET_CFG(0x15FF, (UInt16)TrbExtraLED.Value);
                // The two action flags are ORed so one send applies both sensor and LED changes.
                DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ | PARA_ACTION_LED_PWM);
                return;
            }


            if (MessageBox.Show("是否把当前参数存为模板1?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The template stores the same scaled brightness (slider × 2.55) that the live
                // entry uses, so loading it reverses the scaling.
                DeviceCfgRead.SET_CFG(0xF7FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xFAFF, (UInt16)TrbExtraLED.Value);
                DeviceCfgRead.SET_CFG(0xF4FF, (UInt16)TrbExpTime.Value);
                DeviceCfgRead.SET_CFG(0xF1FF, (UInt16)TrbGlbGain.Value);

                DeviceConfigDataSend(0);
            }
        }

        /// <summary>
        /// Same as the template 1 handler, using the keys one above template 1's: 0xF8FF, 0xF5FF,
        /// 0xF2FF and 0xFBFF.
        /// </summary>
        private void BtnSavePara2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TrbWhileLight.Value = (DeviceCfgRead.GET_CFG(0xF8FF) * 100 + 254) / 255;
                TrbExpTime.Value = DeviceCfgRead.GET_CFG(0xF5FF);
                TrbGlbGain.Value = DeviceCfgRead.GET_CFG(0xF2FF);
                TrbExtraLED.Value = DeviceCfgRead.GET_CFG(0xFBFF);
                if (RdbExpUintMs.Checked == true)
                {
                    DeviceCfgRead.SET_CFG(0x11FF, (UInt16)((TrbExpTime.Value + 16) / 16.66));
                }
                else
                {
                    DeviceCfgRead.SET_CFG(0x11FF, (UInt16)TrbExpTime.Value);
                }
                DeviceCfgRead.SET_CFG(0x04FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xC8FF, (UInt16)TrbGlbGain.Value);
                DeviceCfgRead.SET_CFG(0x15FF, (UInt16)TrbExtraLED.Value);
                DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ | PARA_ACTION_LED_PWM);
                return;
            }

            if (MessageBox.Show("是否把当前参数存为模板2?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DeviceCfgRead.SET_CFG(0xF8FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xFBFF, (UInt16)TrbExtraLED.Value);
                DeviceCfgRead.SET_CFG(0xF5FF, (UInt16)TrbExpTime.Value);
                DeviceCfgRead.SET_CFG(0xF2FF, (UInt16)TrbGlbGain.Value);

                DeviceConfigDataSend(0);
            }
        }

        /// <summary>
        /// Same as the template 1 handler, using the keys two above template 1's: 0xF9FF, 0xF6FF,
        /// 0xF3FF and 0xFCFF.
        /// </summary>
        private void BtnSavePara3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TrbWhileLight.Value = (DeviceCfgRead.GET_CFG(0xF9FF) * 100 + 254) / 255;
                TrbExpTime.Value = DeviceCfgRead.GET_CFG(0xF6FF);
                TrbGlbGain.Value = DeviceCfgRead.GET_CFG(0xF3FF);
                TrbExtraLED.Value = DeviceCfgRead.GET_CFG(0xFCFF);
                if (RdbExpUintMs.Checked == true)
                {
                    DeviceCfgRead.SET_CFG(0x11FF, (UInt16)((TrbExpTime.Value + 16) / 16.66));
                }
                else
                {
                    DeviceCfgRead.SET_CFG(0x11FF, (UInt16)TrbExpTime.Value);
                }
                DeviceCfgRead.SET_CFG(0x04FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xC8FF, (UInt16)TrbGlbGain.Value);
                DeviceCfgRead.SET_CFG(0x15FF, (UInt16)TrbExtraLED.Value);
                DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ | PARA_ACTION_LED_PWM);
                return;
            }

            if (MessageBox.Show("是否把当前参数存为模板3?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DeviceCfgRead.SET_CFG(0xF9FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xFCFF, (UInt16)TrbExtraLED.Value);
                DeviceCfgRead.SET_CFG(0xF6FF, (UInt16)TrbExpTime.Value);
                DeviceCfgRead.SET_CFG(0xF3FF, (UInt16)TrbGlbGain.Value);

                DeviceConfigDataSend(0);
            }
        }

        /// <summary>
        /// Click version of the template 1 save; it writes the same keys and sends with action 0,
        /// like the left-click path of BtnSavePara1_MouseDown.
        /// </summary>
        private void BtnSavePara1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否把当前参数存为模板1?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DeviceCfgRead.SET_CFG(0xF7FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xFAFF, (UInt16)TrbExtraLED.Value);
                DeviceCfgRead.SET_CFG(0xF4FF, (UInt16)TrbExpTime.Value);
                DeviceCfgRead.SET_CFG(0xF1FF, (UInt16)TrbGlbGain.Value);

                DeviceConfigDataSend(0);
            }
        }

        private void CobImageSizeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is stored plus one, so index 0 is sent as 1.
            if (UpdateAdjState == false)
            {
                DeviceCfgRead.SET_CFG(0x1F0F, (UInt16)(CobImageSizeSel.SelectedIndex + 1));
                DeviceConfigDataSend(0);
            }
        }

        private void BtnSavePara2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否把当前参数存为模板2?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK) 
            {
                DeviceCfgRead.SET_CFG(0xF8FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xFBFF, (UInt16)TrbExtraLED.Value);
                DeviceCfgRead.SET_CFG(0xF5FF, (UInt16)TrbExpTime.Value);
                DeviceCfgRead.SET_CFG(0xF2FF, (UInt16)TrbGlbGain.Value);

                DeviceConfigDataSend(0);
            }
        }



        private void BtnSavePara3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否把当前参数存为模板3?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DeviceCfgRead.SET_CFG(0xF9FF, (UInt16)(TrbWhileLight.Value * 2.55));
                DeviceCfgRead.SET_CFG(0xFCFF, (UInt16)TrbExtraLED.Value);
                DeviceCfgRead.SET_CFG(0xF6FF, (UInt16)TrbExpTime.Value);
                DeviceCfgRead.SET_CFG(0xF3FF, (UInt16)TrbGlbGain.Value);

                DeviceConfigDataSend(0);
            }
        }

        /// <summary>
        /// Writes 1 or 0 to entry 0xF003 only when UpdateAdjState is false.
        /// </summary>
        private void ChbEnableModeCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (UpdateAdjState == false)
            {
                if (ChbEnableModeCustom.Checked == true)
                {
                    DeviceCfgRead.SET_CFG(0xF003, 1);
                    DeviceConfigDataSend(0);
                }
                else
                {
                    DeviceCfgRead.SET_CFG(0xF003, 0);
                    DeviceConfigDataSend(0);
                }
            }

            // The adjustment panel follows the box state even while UpdateAdjState is true, so
            // loaded settings still lock or unlock the manual controls.
            if (ChbEnableModeCustom.Checked)
            {
                PanAdjust.Enabled = false;
            }
            else
            {
                PanAdjust.Enabled = true;
            }
        }

        private void RdbExpUintMs_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void RdbExpUnitRatio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the log file while the form is closing.
            LogRecord.SaveLogFile();
        }

        /// <summary>
        /// Keeps one command-tool window: it creates a new one if none exists or the old one was
        /// disposed, and otherwise focuses the open one.
        /// </summary>
        private void 命令配置工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FormCMD_Tool == null || FormCMD_Tool.IsDisposed)
            {
                FormCMD_Tool = new CMD_Tool.CMD_Tool(this);
                FormCMD_Tool.Show();
                // The new window gets the current connection state right after it is shown.
                FormCMD_Tool.DeviceStateConect(DpmDevice.IsConnect());
            }
            else
            {
                FormCMD_Tool.Focus();
            }
        }

        private void 触发指令配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps one trigger-command editor window, created and focused the same way as the
            // command tool.
            if (EditTrigCMD == null || EditTrigCMD.IsDisposed) 
            {
                EditTrigCMD = new FormEditTrigCMD(this);
                EditTrigCMD.Show();
            }
            else
            {
                EditTrigCMD.Focus();
            }
        }

        private void ChbCloseSaveCOMMode_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows a notice when the box becomes checked; the value itself is written in
            // BtnOpenDebugMode_Click.
            if (ChbCloseSaveCOMMode.Checked == true) {
                MessageBox.Show("注意，切换成虚拟串口后要打开调试模式不能够点击打开调试模式快速打开，" +
                    "需要通过扫描对应设置码或者通过串口助手发送下面9位十六进制指令打开调试模式,然后重启设备和工具即可正常调试。\r\n7e 00 09 01 00 cc 01 9d d0");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container on explicit disposal only, then lets the
            // base form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
