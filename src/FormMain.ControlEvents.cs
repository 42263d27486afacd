/*
 * Handles the main window's control events and turns user input into device configuration writes.
 * Most handlers stage one or more keyed values with DeviceCfgRead.SET_CFG and then call
 * DeviceConfigDataSend with an action code. Handlers that test UpdateAdjState leave the device
 * alone while it is true. The image panel's mouse handlers form a rectangle-selection sequence
 * over shared fields: MouseDown sets the first corner, MouseMove draws a dimmed mask around the
 * dragged box, MouseUp fixes and orders the second corner, DoubleClick converts the box to device
 * pixels and sends it, and a right click cancels. Other handlers toggle the two lights, validate
 * interval boxes, reveal hidden options by key combinations, open child windows one instance at a
 * time, and load or save a parameter file guarded by a CRC32.
 */
namespace 合杰DPM设备配置工具Winform
{
    using KEY_Send_n;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Cursor = System.Windows.Forms.Cursor;
    using 合杰DPM设备配置工具Winform.Properties;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Double-clicking the title panel toggles between maximized and normal, and swaps the
        /// maximize button image to match the new state.
        /// </summary>
        private void PanTitle_DoubleClick(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Maximized)
            {
                base.WindowState = FormWindowState.Normal;
                this.BtnMaxbox.Image = Resources.btn_max_normal;
            }
            else
            {
                base.WindowState = FormWindowState.Maximized;
                this.BtnMaxbox.Image = Resources.btn_restore_normal;
            }
        }

        /// <summary>
        /// Same toggle as the title panel handler, so double-clicking the label or the panel
        /// behaves identically; a change to one should be copied to the other.
        /// </summary>
        private void LabTitle_DoubleClick(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Maximized)
            {
                base.WindowState = FormWindowState.Normal;
                this.BtnMaxbox.Image = Resources.btn_max_normal;
            }
            else
            {
                base.WindowState = FormWindowState.Maximized;
                this.BtnMaxbox.Image = Resources.btn_restore_normal;
            }
        }

        /// <summary>
        /// Flips RedLightEn, sets the label to off ("关闭") or on ("打开"), and writes key 0x30 as 0 or
        /// 0x10 before sending. The preview picture is then chosen from four images using both
        /// flags, so WhiteLightEn must already hold the white light's state. For example, turning
        /// red on while white is on shows the "red lit, white lit" image.
        /// </summary>
        private void PanRedLight_Click(object sender, EventArgs e)
        {
            if (this.RedLightEn)
            {
                this.RedLightEn = false;
                this.LabRedLightState.Text = "关闭";
                DeviceCfgRead.SET_CFG(0x30, 0);
                // Action code 0 is the one this file passes for most single-setting changes;
                // actions that need special handling use the named PARA_ACTION constants.
                this.DeviceConfigDataSend(0);
                if (this.WhiteLightEn)
                {
                    this.PanModule.BackgroundImage = Resources.模型图片红灯灭白灯亮;
                }
                else
                {
                    this.PanModule.BackgroundImage = Resources.模型图片红灯灭白灯灭;
                }
            }
            else
            {
                this.RedLightEn = true;
                this.LabRedLightState.Text = "打开";
                DeviceCfgRead.SET_CFG(0x30, 0x10);
                this.DeviceConfigDataSend(0);
                if (this.WhiteLightEn)
                {
                    this.PanModule.BackgroundImage = Resources.模型图片红灯亮白灯亮;
                }
                else
                {
                    this.PanModule.BackgroundImage = Resources.模型图片红灯亮白灯灭;
                }
            }
        }

        /// <summary>
        /// Mirror of the red light handler for the white light, writing key 0x0C as 0 or 4. The
        /// image choice reads RedLightEn, so the two handlers together keep the preview in step
        /// with both flags.
        /// </summary>
        private void PanWhiteLight_Click(object sender, EventArgs e)
        {
            if (this.WhiteLightEn)
            {
                this.WhiteLightEn = false;
                this.LabWhiteLightState.Text = "关闭";
                DeviceCfgRead.SET_CFG(0x0C, 0);
                this.DeviceConfigDataSend(0);
                if (this.RedLightEn)
                {
                    this.PanModule.BackgroundImage = Resources.模型图片红灯亮白灯灭;
                }
                else
                {
                    this.PanModule.BackgroundImage = Resources.模型图片红灯灭白灯灭;
                }
            }
            else
            {
                this.WhiteLightEn = true;
                this.LabWhiteLightState.Text = "打开";
                DeviceCfgRead.SET_CFG(0x0C, 4);
                this.DeviceConfigDataSend(0);
                if (this.RedLightEn)
                {
                    this.PanModule.BackgroundImage = Resources.模型图片红灯亮白灯亮;
                }
                else
                {
                    this.PanModule.BackgroundImage = Resources.模型图片红灯灭白灯亮;
                }
            }
        }

        /// <summary>
        /// Highlights the data point under the pointer. The point painted red on the previous call
        /// gets its saved color back first, so only the latest hovered point stays red. Then, on a
        /// data-point hit, the point and its current color are remembered before it is painted red.
        /// The tooltip shows the first Y value with an "ms" suffix; a Y of 12.5 shows "12.5ms".
        /// </summary>
        private void ChartDecodeTime_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            if ((this.LastPoint != null) && (this.LastColor != this.LastPoint.Color))
            {
                this.LastPoint.Color = this.LastColor;
            }
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                int pointIndex = e.HitTestResult.PointIndex;
                DataPoint point = e.HitTestResult.Series.Points[pointIndex];
                this.LastPoint = point;
                this.LastColor = this.LastPoint.Color;
                point.Color = Color.Red;
                e.Text = point.YValues[0].ToString() + "ms";
            }
        }

        /// <summary>
        /// A right click during selection cancels it. It clears all three selection flags, lifts
        /// the cursor clip, empties the tooltip, rebuilds MaskImg from a fresh clone of ImageShow
        /// and drops the mask region, so the next drag starts from nothing.
        /// </summary>
        private void PanImage_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.IsSelectRoi && (e.Button == MouseButtons.Right))
            {
                this.IsSelectRoi = this.IsSelectPress = false;
                this.IsSelectOK = false;
                Cursor.Clip = Rectangle.Empty;
                this.TtpCursor.SetToolTip(this.PanImage, "");
                this.MaskImg = (Bitmap) this.ImageShow.Clone();
                if (this.MaskRegion != null)
                {
                    // The lock is taken on the region instance itself, so it only excludes code
                    // that locks that same object; the field is cleared inside it.
                    lock (this.MaskRegion)
                    {
                        this.MaskRegion = null;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only while IsSelectRoi is set. With the left button held and no accepted rectangle,
        /// it redraws the dimmed mask around the dragged box and updates the coordinate tooltip.
        /// Exceptions are logged rather than rethrown, so a failed redraw leaves the previous
        /// picture on the panel.
        /// </summary>
        private void PanImage_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // imageScale divides the scaled panel position to get a position on the displayed
                // bitmap. Later checks override earlier ones. A value of 0x1f0f between 1 and 4
                // takes the size combo index plus one. The raw image on a non-RS232 link always
                // gives 1.
                int imageScale = 2;
                if (DpmDevice.IsRS232Connected() && this.is_get_rawimg)
                {
                    imageScale = 16;
                }
                else if (DpmDevice.IsHIDConnected() && this.is_get_rawimg)
                {
                    imageScale = 3;
                }
                if ((DeviceCfgRead.GET_CFG(0x1f0f) > 0) && (DeviceCfgRead.GET_CFG(0x1f0f) < 5))
                {
                    imageScale = this.CobImageSizeSel.SelectedIndex + 1;
                }
                if (!this.is_get_rawimg && !DpmDevice.IsRS232Connected())
                {
                    imageScale = 1;
                }
                // Once MouseUp has set IsSelectOK, moves change nothing; the accepted box stays
                // until a press outside it clears that flag.
                if (this.IsSelectRoi)
                {
                    if (!this.IsSelectOK)
                    {
                        // ratio turns panel pixels into device pixels: 2.0 normally, 3.4 when
                        // READ_CFG(0xca03, 0) is true. MouseUp and DoubleClick make the same
                        // choice, so all three must stay in step or the tooltip and the sent
                        // region disagree.
                        double ratio = 2.0;
                        if (DeviceCfgRead.READ_CFG(0xca03, 0))
                        {
                            ratio = 3.4;
                        }
                        if (this.IsSelectPress)
                        {
                            if (this.suppost_tips)
                            {
                                // The tooltip shows the press corner and the pointer, both scaled
                                // by ratio. With ratio 2.0, a press at (10,20) and the pointer at
                                // (50,60) give X0:20, Y0:40, X1:101, Y1:121, Width:82, Height:82.
                                // The last line tells the user to double-click inside the box to
                                // confirm and right-click to cancel.
                                this.TtpCursor.SetToolTip(this.PanImage, string.Concat(new object[] { "X0:", this.PosX0 * ratio, "    Y0:", this.PosY0 * ratio, Environment.NewLine, "X1:", (e.X * ratio) + 1.0, "    Y1:", (e.Y * ratio) + 1.0, Environment.NewLine, "Width:", Math.Abs((e.X - this.PosX0) + 1) * ratio, "    Height:", Math.Abs((e.Y - this.PosY0) + 1) * ratio, Environment.NewLine, "框内双击鼠标左键确认，单击右键取消" }));
                            }
                            // A full-image region is rebuilt on each move and the box is cut out
                            // of it, so everything except the box is dimmed. The size comes from
                            // the existing MaskImg before it is replaced, so MaskImg must already
                            // be non-null; otherwise the exception goes to the catch below.
                            this.MaskRegion = new Region(new Rectangle(new Point(0, 0), this.MaskImg.Size));
                            this.MaskImg = (Bitmap) this.ImageShow.Clone();
                            Graphics graphics = Graphics.FromImage(this.MaskImg);
                            // Each panel coordinate is multiplied by ratio and divided by
                            // imageScale to land on the displayed bitmap, and the smaller of the
                            // two corners becomes the origin so dragging left or up still works.
                            // With ratio 2.0 and imageScale 2, a press at X 10 and the pointer at
                            // X 50 give x 10 and width 41.
                            int x = (int) ((((e.X * ratio) / imageScale) > (((this.PosX0 * ratio) / imageScale))) ? ((this.PosX0 * ratio) / imageScale) : ((e.X * ratio) / imageScale));
                            int y = (int) ((((e.Y * ratio) / imageScale) > (((this.PosY0 * ratio) / imageScale))) ? ((this.PosY0 * ratio) / imageScale) : ((e.Y * ratio) / imageScale));
                            int width = Math.Abs((int) ((((e.X * ratio) / imageScale) - ((this.PosX0 * ratio) / imageScale)) + 1.0));
                            int height = Math.Abs((int) ((((e.Y * ratio) / imageScale) - ((this.PosY0 * ratio) / imageScale)) + 1.0));
                            this.MaskRect = new Rectangle(x, y, width, height);
                            Region region = new Region(this.MaskRect);
                            // Cutting the box out of the full region leaves only the area outside
                            // it, which is filled with MaskBrush; the box itself is outlined with
                            // MaskPen.
                            this.MaskRegion.Exclude(region);
                            region.Dispose();
                            graphics.FillRegion(this.MaskBrush, this.MaskRegion);
                            graphics.DrawRectangle(this.MaskPen, this.MaskRect);
                            this.PanImage.BackgroundImage = this.MaskImg;
                            graphics.Dispose();
                        }
                        else if (this.suppost_tips)
                        {
                            // When the button is up and the box is not yet accepted, the tooltip
                            // pairs the pointer, as the first corner, with the last stored
                            // PosX1/PosY1.
                            this.TtpCursor.SetToolTip(this.PanImage, string.Concat(new object[] { "X0:", e.X * ratio, "    Y0:", e.Y * ratio, Environment.NewLine, "X1:", (this.PosX1 * ratio) + 1.0, "    Y1:", (this.PosY1 * ratio) + 1.0, Environment.NewLine, "Width:", Math.Abs((e.X - this.PosX1) + 1) * ratio, "    Height:", Math.Abs((e.Y - this.PosY1) + 1) * ratio, Environment.NewLine, "框内双击鼠标左键确认，单击右键取消" }));
                        }
                    }
                    if (this.suppost_tips)
                    {
                        // ShowAlways lets the coordinate tooltip appear even when the form is not
                        // the active window.
                        this.TtpCursor.ShowAlways = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogRecord.WriteError(ex);
            }
        }

        /// <summary>
        /// A left press starts or resumes a drag. A press outside the last accepted box
        /// (PosX0..PosX1, PosY0..PosY1) clears IsSelectOK, and only then does the press point
        /// become the new first corner. A press inside keeps the accepted corners, so a
        /// double-click inside confirms them without MouseMove or MouseUp changing anything.
        /// </summary>
        private void PanImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.IsSelectRoi && (e.Button == MouseButtons.Left))
            {
                this.IsSelectPress = true;
                if ((((e.X < this.PosX0) || (e.Y < this.PosY0)) || (e.X > this.PosX1)) || (e.Y > this.PosY1))
                {
                    this.IsSelectOK = false;
                }
                if (!this.IsSelectOK)
                {
                    this.PosX0 = e.X;
                    this.PosY0 = e.Y;
                }
                try
                {
                    // Repaints the last mask and outline onto a fresh clone of ImageShow, so the
                    // overlay stays visible after the press; nothing is drawn while no mask
                    // exists.
                    if (this.MaskRegion != null)
                    {
                        this.MaskImg = (Bitmap) this.ImageShow.Clone();
                        Graphics graphics = Graphics.FromImage(this.MaskImg);
                        graphics.FillRegion(this.MaskBrush, this.MaskRegion);
                        graphics.DrawRectangle(this.MaskPen, this.MaskRect);
                        this.PanImage.BackgroundImage = this.MaskImg;
                        graphics.Dispose();
                    }
                }
                catch (Exception exception)
                {
                    LogRecord.WriteError(exception);
                }
            }
        }

        /// <summary>
        /// A left release ends a drag that has not yet been accepted: it marks the box accepted and
        /// stores the pointer as the second corner.
        /// </summary>
        private void PanImage_MouseUp(object sender, MouseEventArgs e)
        {
            if ((!this.IsSelectOK && this.IsSelectRoi) && (e.Button == MouseButtons.Left))
            {
                int temp;
                this.IsSelectPress = false;
                this.IsSelectOK = true;
                this.PosX1 = e.X;
                this.PosY1 = e.Y;
                // The corners are swapped so that PosX0 <= PosX1 and PosY0 <= PosY1 from here on.
                // The double-click handler relies on this ordering.
                if (this.PosX1 < this.PosX0)
                {
                    temp = this.PosX1;
                    this.PosX1 = this.PosX0;
                    this.PosX0 = temp;
                }
                if (this.PosY1 < this.PosY0)
                {
                    temp = this.PosY1;
                    this.PosY1 = this.PosY0;
                    this.PosY0 = temp;
                }
                double ratio = 2.0;
                if (DeviceCfgRead.READ_CFG(0xca03, 0))
                {
                    ratio = 3.4;
                }
                // Same tooltip layout as during the drag, but built from the ordered corners. For
                // example, corners (10,20) and (50,60) at ratio 3.4 show Width and Height of 41 ×
                // 3.4 = 139.4.
                this.TtpCursor.SetToolTip(this.PanImage, string.Concat(new object[] { "X0:", this.PosX0 * ratio, "    Y0:", this.PosY0 * ratio, Environment.NewLine, "X1:", (this.PosX1 * ratio) + 1.0, "    Y1:", (this.PosY1 * ratio) + 1.0, Environment.NewLine, "Width:", Math.Abs((this.PosX1 - this.PosX0) + 1) * ratio, "    Height:", Math.Abs((this.PosY1 - this.PosY0) + 1) * ratio, Environment.NewLine, "框内双击鼠标左键确认，单击右键取消" }));
            }
        }

        /// <summary>
        /// In selection mode a double-click confirms the box and sends it to the device; otherwise
        /// it offers to save the current ImageShow as a BMP.
        /// </summary>
        private void PanImage_DoubleClick(object sender, EventArgs e)
        {
            if (this.IsSelectRoi)
            {
                // The offsets are later added to the ROI origin before it is sent. They are chosen
                // from GET_CFG(0xe0ff): for 3 also by GET_CFG(0xeeff), for 4 by READ_CFG(0xc02,
                // 0), and any other value falls back to 380/160.
                if (DeviceCfgRead.GET_CFG(0xe0ff) == 5)
                {
                    this.width_offset = 260;
                    this.height_offset = 80;
                }
                else if (DeviceCfgRead.GET_CFG(0xe0ff) == 4)
                {
                    if (DeviceCfgRead.READ_CFG(0xc02, 0))
                    {
                        this.width_offset = 340;
                        this.height_offset = 80;
                    }
                    else
                    {
                        this.width_offset = 120;
                        this.height_offset = 80;
                    }
                }
                else if (DeviceCfgRead.GET_CFG(0xe0ff) == 3)
                {
                    if (DeviceCfgRead.GET_CFG(0xeeff) == 5)
                    {
                        this.width_offset = 420;
                        this.height_offset = 100;
                    }
                    else
                    {
                        this.width_offset = 380;
                        this.height_offset = 160;
                    }
                }
                else
                {
                    this.width_offset = 380;
                    this.height_offset = 160;
                }
                double ratio = 2.0;
                if (DeviceCfgRead.READ_CFG(0xca03, 0))
                {
                    ratio = 3.4;
                    this.width_offset = 0;
                    this.height_offset = 0;
                }
                // Olittle is checked after the ratio test, so when it is set the offsets are zero
                // whatever was chosen above.
                if (this.Olittle)
                {
                    this.width_offset = 0;
                    this.height_offset = 0;
                }
                this.IsSelectRoi = this.IsSelectPress = false;
                // Device corners are the panel corners times ratio, with the far corner plus 1.
                // PosX0 10 and PosX1 50 at ratio 2.0 give RoiX0 20, RoiX1 101 and a width text of
                // 82.
                this.RoiX0 = (int) (this.PosX0 * ratio);
                this.RoiX1 = (int) ((this.PosX1 * ratio) + 1.0);
                this.RoiY0 = (int) (this.PosY0 * ratio);
                this.RoiY1 = (int) ((this.PosY1 * ratio) + 1.0);
                Cursor.Clip = Rectangle.Empty;
                this.TtpCursor.SetToolTip(this.PanImage, "");
                this.MaskImg = (Bitmap) this.ImageShow.Clone();
                this.TxbRoiX0.Text = this.RoiX0.ToString();
                this.TxbRoiW.Text = ((this.RoiX1 - this.RoiX0) + 1).ToString();
                this.TxbRoiY0.Text = this.RoiY0.ToString();
                this.TxbRoiH.Text = ((this.RoiY1 - this.RoiY0) + 1).ToString();
                this.BtnImageRoiSet.Text = "重新框选";
                // A width or height under 30 device pixels is rejected with a message and nothing
                // is written. The text boxes and the button caption ("重新框选", reselect) have
                // already been updated by then.
                if ((((this.RoiX1 - this.RoiX0) + 1) < 30) || (((this.RoiY1 - this.RoiY0) + 1) < 30))
                {
                    MessageBox.Show("当前选择的区域太小了(<30)，请重新选择", "提示");
                }
                else
                {
                    // Values are read back from the text boxes just filled, the origin gets its
                    // offset, and each is divided by 8 with integer division. With X0 20 and
                    // offset 380, (20+380)/8 = 50; a width of 82 becomes 10 and the remainder 2 is
                    // dropped. Key 0xd801 is then set to 1, the value the cancel button resets to
                    // 0.
                    DeviceCfgRead.SET_CFG(0xd4ff, (ushort) ((ushort.Parse(this.TxbRoiX0.Text) + this.width_offset) / 8));
                    DeviceCfgRead.SET_CFG(0xd6ff, (ushort) (ushort.Parse(this.TxbRoiW.Text) / 8));
                    DeviceCfgRead.SET_CFG(0xd5ff, (ushort) ((ushort.Parse(this.TxbRoiY0.Text) + this.height_offset) / 8));
                    DeviceCfgRead.SET_CFG(0xd7ff, (ushort) (ushort.Parse(this.TxbRoiH.Text) / 8));
                    DeviceCfgRead.SET_CFG(0xd801, 1);
                    this.DeviceConfigDataSend(PARA_ACTION_IMAGE_ROI);
                    this.BtnImageRoiCancel.Enabled = true;
                    this.TxbShowMessage.AppendText("设置【图像ROI区域】成功" + Environment.NewLine);
                }
            }
            else
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "位图文件|*.bmp";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // File.Create replaces any existing file of that name, and the using block
                    // closes the stream even if Save throws.
                    using (FileStream stream = File.Create(dialog.FileName))
                    {
                        this.ImageShow.Save(stream, ImageFormat.Bmp);
                    }
                }
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Writes key 0x908 as 8 when checked and 0 when not. The UpdateAdjState guard keeps
        /// programmatic changes to the box from reaching the device.
        /// </summary>
        private void ChbContrastEnhance_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                if (this.ChbContrastEnhance.Checked)
                {
                    DeviceCfgRead.SET_CFG(0x908, 8);
                    this.DeviceConfigDataSend(0);
                }
                else
                {
                    DeviceCfgRead.SET_CFG(0x908, 0);
                    this.DeviceConfigDataSend(0);
                }
            }
        }

        /// <summary>
        /// Same pattern for image inversion: key 0x904 is 4 when checked and 0 when not.
        /// </summary>
        private void ChbImageInverse_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                if (this.ChbImageInverse.Checked)
                {
                    DeviceCfgRead.SET_CFG(0x904, 4);
                    this.DeviceConfigDataSend(0);
                }
                else
                {
                    DeviceCfgRead.SET_CFG(0x904, 0);
                    this.DeviceConfigDataSend(0);
                }
            }
        }

        /// <summary>
        /// Same pattern for mirroring: key 0x903 is 1 when checked and 0 when not.
        /// </summary>
        private void ChbImageMirror_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                if (this.ChbImageMirror.Checked)
                {
                    DeviceCfgRead.SET_CFG(0x903, 1);
                    this.DeviceConfigDataSend(0);
                }
                else
                {
                    DeviceCfgRead.SET_CFG(0x903, 0);
                    this.DeviceConfigDataSend(0);
                }
            }
        }

        /// <summary>
        /// Sends on mouse release rather than on ValueChanged, so a drag produces one send. The
        /// slider value is multiplied by 2.55 and truncated; 50 becomes 127.
        /// </summary>
        private void TrbWhileLight_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                DeviceCfgRead.SET_CFG(0x4ff, (ushort) (this.TrbWhileLight.Value * 2.55));
                this.DeviceConfigDataSend(PARA_ACTION_LED_PWM);
            }
        }

        /// <summary>
        /// The exposure slider value goes out unchanged under key 0x11ff; a value of 0 is shown as
        /// automatic exposure ("自动曝光") by the ValueChanged handler below.
        /// </summary>
        private void TrbExpTime_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                DeviceCfgRead.SET_CFG(0x11ff, (ushort) this.TrbExpTime.Value);
                this.DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ);
            }
        }

        /// <summary>
        /// The gain slider value goes out unchanged under key 0xc8ff, with the same sensor-adjust
        /// action as exposure.
        /// </summary>
        private void TrbGlbGain_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                DeviceCfgRead.SET_CFG(0xc8ff, (ushort) this.TrbGlbGain.Value);
                this.DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ);
            }
        }

        private void TrbContrast_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                DeviceCfgRead.SET_CFG(0xc0ff, (ushort) this.TrbExtraLED.Value);
                this.DeviceConfigDataSend(PARA_ACTION_SENSOR_ADJ);
            }
        }

        /// <summary>
        /// The ValueChanged handlers only mirror the slider into its text box, so the number
        /// follows the drag while the device is written on release.
        /// </summary>
        private void TrbWhileLight_ValueChanged(object sender, EventArgs e)
        {
            this.TxbWhiteLightPWM.Text = this.TrbWhileLight.Value.ToString();
        }

        private void TrbExpTime_ValueChanged(object sender, EventArgs e)
        {
            if (this.TrbExpTime.Value == 0)
            {
                this.TxbExpTime.Text = "自动曝光";
            }
            else
            {
                this.TxbExpTime.Text = this.TrbExpTime.Value.ToString();
            }
        }

        private void TrbGlbGain_ValueChanged(object sender, EventArgs e)
        {
            this.TxbGlbGain.Text = this.TrbGlbGain.Value.ToString();
        }

        /// <summary>
        /// The external and auto trigger boxes are kept exclusive: checking one unchecks the other,
        /// whose handler then runs with Checked false and writes nothing. Both reset
        /// DecodeSuccessCount and ImageTrigCount to 1, but only this one resets DecodeProportion.
        /// </summary>
        private void ChbTrigTypeByExit_CheckedChanged(object sender, EventArgs e)
        {
            this.DecodeProportion = 1.0;
            if (this.ChbTrigTypeByExit.Checked)
            {
                this.DecodeSuccessCount = 1;
                this.ImageTrigCount = 1;
                this.ChbTrigTypeByAuto.Checked = false;
            }
            if (!this.UpdateAdjState && this.ChbTrigTypeByExit.Checked)
            {
                // Key 3 holds the trigger mode: 0 here, 2 in the auto handler. The confirmation
                // message casts sender to RadioButton, so the event must come from a RadioButton.
                DeviceCfgRead.SET_CFG(3, 0);
                this.DeviceConfigDataSend(PARA_ACTION_TIRG_CHANGE);
                this.TxbShowMessage.AppendText("设置【" + ((RadioButton) sender).Text + "】成功" + Environment.NewLine);
            }
        }

        /// <summary>
        /// Selects auto trigger mode, sets the same-code delay and the interval in units of 100 ms,
        /// then sends with PARA_ACTION_TIRG_CHANGE.
        /// </summary>
        private void ChbTrigTypeByAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbTrigTypeByAuto.Checked)
            {
                this.DecodeSuccessCount = 1;
                this.ImageTrigCount = 1;
                this.ChbTrigTypeByExit.Checked = false;
            }
            if (!this.UpdateAdjState && this.ChbTrigTypeByAuto.Checked)
            {
                DeviceCfgRead.SET_CFG(3, 2);
                try
                {
                    // A non-zero SameCodeDlyTime sets 0x1380 to 0x80 and stores the delay in
                    // hundreds of milliseconds, so 1500 ms becomes 15; zero clears 0x1380 instead.
                    if (this.SameCodeDlyTime != 0)
                    {
                        DeviceCfgRead.SET_CFG(0x1380, 0x80);
                        DeviceCfgRead.SET_CFG(0x137f, (ushort) (this.SameCodeDlyTime / 100));
                    }
                    else
                    {
                        DeviceCfgRead.SET_CFG(0x1380, 0);
                    }
                    // TrigInverseTime is also sent in hundreds of milliseconds; 25500 becomes 255.
                    DeviceCfgRead.SET_CFG(0x5ff, (ushort) (this.TrigInverseTime / 100));
                    this.TxbShowMessage.AppendText("设置【" + ((RadioButton) sender).Text + "】成功" + Environment.NewLine);
                }
                catch (Exception exception)
                {
                    LogRecord.WriteError(exception);
                }
                // The send sits outside the try, so it still runs when a write or message inside
                // the block fails and is only logged.
                this.DeviceConfigDataSend(PARA_ACTION_TIRG_CHANGE);
            }
        }

        /// <summary>
        /// Undoes a confirmed ROI: restores the button caption ("点击框选", click to select), drops the
        /// mask region, disables itself, and writes 0xd801 back to 0 before sending with the ROI
        /// action. Invalidate makes the panel repaint without the overlay.
        /// </summary>
        private void BtnImageRoiCancel_Click(object sender, EventArgs e)
        {
            this.BtnImageRoiSet.Text = "点击框选";
            if (this.MaskRegion != null)
            {
                lock (this.MaskRegion)
                {
                    this.MaskRegion = null;
                }
            }
            this.BtnImageRoiCancel.Enabled = false;
            DeviceCfgRead.SET_CFG(0xd801, 0);
            this.DeviceConfigDataSend(PARA_ACTION_IMAGE_ROI);
            this.PanImage.Invalidate();
        }

        /// <summary>
        /// Writes key 0x920 as 0x20 when checked and 0 when not, then sends with action 0.
        /// </summary>
        private void ChbEqualizeHist_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbEqualizeHist.Checked)
            {
                DeviceCfgRead.SET_CFG(0x920, 0x20);
                this.DeviceConfigDataSend(0);
            }
            else
            {
                DeviceCfgRead.SET_CFG(0x920, 0);
                this.DeviceConfigDataSend(0);
            }
        }

        /// <summary>
        /// The baud rate is sent in hundreds, split into a low and a high byte. 115200 becomes 1152
        /// = 0x480, so 0x2aff gets 0x80 and 0x2bff gets 0x04. int.Parse throws if the combo text is
        /// not a number.
        /// </summary>
        private void CobBaudrateSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                int baudHundreds = int.Parse(this.CobBaudrateSet.Text) / 100;
                DeviceCfgRead.SET_CFG(0x2aff, (ushort) (baudHundreds & 0xff));
                DeviceCfgRead.SET_CFG(0x2bff, (ushort) ((baudHundreds & 0xff00) >> 8));
                DeviceConfigDataSend(0);
                this.TxbShowMessage.AppendText("设置【波特率】为【" + this.CobBaudrateSet.Text + "】成功" + Environment.NewLine);
            }
        }

        private void PanBrameBex_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// ROI selection is offered only when the panel is 378×242 or 379×242, the sizes at which
        /// the selection handlers' fixed ratios are applied. At any other size the image is zoomed,
        /// the set button is disabled, and a tip and a recover button appear.
        /// </summary>
        private void PanImage_SizeChanged(object sender, EventArgs e)
        {
            if ((this.PanImage.Size == new Size(378, 242)) || (this.PanImage.Size == new Size(379, 242)))
            {
                this.BtnImageRoiSet.Enabled = true;
                this.LabTipsROI.Visible = false;
                this.BtnRecoverROI.Visible = false;
            }
            else
            {
                this.PanImage.BackgroundImageLayout = ImageLayout.Zoom;
                this.BtnImageRoiSet.Enabled = false;
                this.BtnRecoverROI.Visible = true;
                this.LabTipsROI.Visible = true;
            }
        }

        /// <summary>
        /// Leaves the maximized state, with the matching button image, before applying the stored
        /// FormSize.
        /// </summary>
        private void BtnRecoverROI_Click(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Maximized)
            {
                base.WindowState = FormWindowState.Normal;
                this.BtnMaxbox.Image = Resources.btn_max_normal;
            }
            base.Size = this.FormSize;
        }

        /// <summary>
        /// Accepts 0 or any whole number from 100 to 25500. For example, 50 or -5 shows the minimum
        /// tip, 30000 shows the maximum tip, and empty or non-numeric text fails int.Parse and
        /// shows "请输入正确的数值" (enter a valid number). The apply button is disabled in every rejected
        /// case, and the tip is hidden only on acceptance.
        /// </summary>
        private void TxbAutoModeInverse_TextChanged(object sender, EventArgs e)
        {
            this.LabInvertTips.Visible = true;
            try
            {
                int time = int.Parse(this.TxbAutoModeInverse.Text);
                if (((time == 0) || (time >= 100)) && (time <= 25500))
                {
                    this.LabInvertTips.Visible = false;
                    this.BtnAutoModeInverse.Enabled = true;
                }
                else
                {
                    if (time < 100)
                    {
                        this.LabInvertTips.Text = "0为无间隔,最小100ms";
                    }
                    else
                    {
                        this.LabInvertTips.Text = "间隔时间最大25500ms";
                    }
                    this.BtnAutoModeInverse.Enabled = false;
                }
            }
            catch
            {
                this.LabInvertTips.Text = "请输入正确的数值";
                this.BtnAutoModeInverse.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the same 0 or 100–25500 rule to TxbSameCodeDelay. It drives the same tip label
        /// and button as the handler above, so whichever box was edited last decides their state.
        /// </summary>
        private void TxbSameCodeDelay_TextChanged(object sender, EventArgs e)
        {
            this.LabInvertTips.Visible = true;
            try
            {
                int time = int.Parse(this.TxbSameCodeDelay.Text);
                if (((time == 0) || (time >= 100)) && (time <= 25500))
                {
                    this.LabInvertTips.Visible = false;
                    this.BtnAutoModeInverse.Enabled = true;
                }
                else
                {
                    if (time < 100)
                    {
                        this.LabInvertTips.Text = "0为无间隔,最小100ms";
                    }
                    else
                    {
                        this.LabInvertTips.Text = "间隔时间最大25500ms";
                    }
                    this.BtnAutoModeInverse.Enabled = false;
                }
            }
            catch
            {
                this.LabInvertTips.Text = "请输入正确的数值";
                this.BtnAutoModeInverse.Enabled = false;
            }
        }

        private void AutoResetKey_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Releases the special key and then disposes the timer that raised this event, so each
            // such timer fires its reset once. System.Timers.Timer raises Elapsed on a thread-pool
            // thread unless a SynchronizingObject is set.
            KEY_Send.SpecialKey(false);
            ((System.Timers.Timer) sender).Dispose();
        }

        /// <summary>
        /// Ctrl+Shift+D reveals three hidden check boxes, but only while ChbSaveImage is still
        /// hidden. Ctrl+Shift+G opens a debug window, or activates the existing one if it has not
        /// been disposed. Up, Down and Enter are always marked handled.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.ChbSaveImage.Visible && ((e.KeyCode == Keys.D) && (e.Control && e.Shift)))
            {
                e.Handled = true;
                this.ChbSaveImage.Visible = true;
                this.ChbSameCodeDectect.Visible = true;
                this.ChbCloseSaveCOMMode.Visible = true;
            }
            else if ((e.KeyCode == Keys.G) && (e.Control && e.Shift))
            {
                if ((this.DebugFormMain == null) || this.DebugFormMain.IsDisposed)
                {
                    this.DebugFormMain = new DebugForm(this);
                    this.DebugFormMain.Show();
                }
                else
                {
                    this.DebugFormMain.Activate();
                }
            }
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
            {
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The folder is asked for only while ImageSaveFolderPath is null, so after one choice
        /// later checks reuse it. Cancelling the dialog leaves it null while the box stays checked,
        /// so the next check asks again.
        /// </summary>
        private void ChbSaveImage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbSaveImage.Checked && (this.ImageSaveFolderPath == null))
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.ImageSaveFolderPath = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Uses the same keys as the auto trigger handler: checked sets 0x1380 to 0x80 with a delay
        /// of 0 in 0x137f; unchecked clears 0x1380 only.
        /// </summary>
        private void ChbSameCodeDectect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChbSameCodeDectect.Checked)
            {
                DeviceCfgRead.SET_CFG(0x1380, 0x80);
                DeviceCfgRead.SET_CFG(0x137f, 0);
            }
            else
            {
                DeviceCfgRead.SET_CFG(0x1380, 0);
            }
            this.DeviceConfigDataSend(0);
        }

        /// <summary>
        /// Keeps one settings window: a new one is created only when none exists or the last one
        /// was closed and disposed; otherwise the open one is brought forward.
        /// </summary>
        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.SettingForm == null) || this.SettingForm.IsDisposed)
            {
                this.SettingForm = new FormConnectSetting(this);
                this.SettingForm.Show();
            }
            else
            {
                this.SettingForm.Activate();
            }
        }

        /// <summary>
        /// Public copy of the settings menu handler, so other code can open or raise the same
        /// single settings window.
        /// </summary>
        public void DispHideFunc()
        {
            if ((this.SettingForm == null) || this.SettingForm.IsDisposed)
            {
                this.SettingForm = new FormConnectSetting(this);
                this.SettingForm.Show();
            }
            else
            {
                this.SettingForm.Activate();
            }
        }

        /// <summary>
        /// Same single-instance pattern for the about window.
        /// </summary>
        private void 关于合杰DPM设备配置工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.AboutForm == null) || this.AboutForm.IsDisposed)
            {
                this.AboutForm = new About(this);
                this.AboutForm.Show();
            }
            else
            {
                this.AboutForm.Activate();
            }
        }

        /// <summary>
        /// Loads a configuration file whose first four bytes are a CRC32 of the 256 parameter bytes
        /// stored from offset 0x40. Both buffers start zeroed and the read counts are not checked,
        /// so bytes a short file does not supply stay zero and usually fail the CRC comparison.
        /// </summary>
        private void 打开配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Application.StartupPath;
            dialog.Filter = "DPM配置文件|*.cfg";
            dialog.FileName = "default";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                byte[] crcBytes = new byte[4];
                byte[] paraBytes = new byte[256];
                using (Stream s = dialog.OpenFile())
                {
                    s.Read(crcBytes, 0, 4);
                    s.Seek(0x40L, SeekOrigin.Begin);
                    s.Read(paraBytes, 0, paraBytes.Length);
                }
                uint calc = HJ_CRC32_n.HJ_CRC32.crc32(paraBytes, paraBytes.Length);
                // The stored CRC is little-endian: bytes 78 56 34 12 give 0x12345678.
                uint receive = ((crcBytes[0] + ((uint) crcBytes[1] << 8)) + ((uint) crcBytes[2] << 16)) + ((uint) crcBytes[3] << 24);
                if (calc == receive)
                {
                    // With a device connected and the user's confirmation, the block is copied
                    // into DeviceParaRead and sent with PARA_ACTION_SAVE_NOW and then action 2;
                    // the prompt warns that the device restarts after import. Without a device,
                    // the block only refreshes the local copy and the display. Either way,
                    // DeviceParaRead must hold at least 256 bytes for CopyTo.
                    if (DpmDevice.IsConnect())
                    {
                        if (MessageBox.Show("当前设备已经连接，是否把配置导入到设备?\r\n\r\n注:导入成功设备将会重启.", "注意", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            paraBytes.CopyTo(this.DeviceParaRead, 0);
                            this.DeviceConfigDataSend(PARA_ACTION_SAVE_NOW);
                            this.DeviceConfigDataSend(2);
                        }
                    }
                    else
                    {
                        paraBytes.CopyTo(this.DeviceParaRead, 0);
                        this.UpdateParaAndDisplay(this.DeviceParaRead);
                    }
                }
                else
                {
                    MessageBox.Show("文件格式错误,请打开正确的DPM配置文件。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Writes the same layout the open handler reads: a little-endian CRC32 at offset 0, then
        /// DeviceParaRead from 0x40. The CRC covers the whole array while the loader checks 256
        /// bytes, so the two only match when DeviceParaRead is exactly 256 bytes long.
        /// </summary>
        private void 保存设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = Application.StartupPath;
            dialog.Filter = "DPM配置文件|*.cfg";
            dialog.FileName = "default";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                using (Stream stream = dialog.OpenFile())
                {
                    byte[] bytes = new byte[4];
                    uint crc = HJ_CRC32_n.HJ_CRC32.crc32(this.DeviceParaRead, this.DeviceParaRead.Length);
                    bytes[0] = (byte) (crc & 0xff);
                    bytes[1] = (byte) ((crc >> 8) & 0xff);
                    bytes[2] = (byte) ((crc >> 16) & 0xff);
                    bytes[3] = (byte) ((crc >> 24) & 0xff);
                    stream.Write(bytes, 0, 4);
                    stream.Seek(0x40L, SeekOrigin.Begin);
                    stream.Write(this.DeviceParaRead, 0, this.DeviceParaRead.Length);
                    stream.Flush();
                }
            }
        }

        private void 生成配置码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mirrors the extra LED slider into its text box; the device is written only on release.
        /// </summary>
        private void TrbExtraLED_ValueChanged(object sender, EventArgs e)
        {
            this.TxbExtraLED.Text = this.TrbExtraLED.Value.ToString();
        }

        /// <summary>
        /// Sends the extra LED slider value unchanged under key 0x15ff with action 0.
        /// </summary>
        private void TrbExtraLED_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.UpdateAdjState)
            {
                DeviceCfgRead.SET_CFG(0x15ff, (ushort) this.TrbExtraLED.Value);
                this.DeviceConfigDataSend(0);
            }
        }

        private void 批量配置设备ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ChbDebugByUART_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Single-instance window pattern again, but an existing window is given focus with Focus
        /// rather than Activate; the three handlers below do the same for their windows.
        /// </summary>
        private void 连接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.FormExtraState == null) || this.FormExtraState.IsDisposed)
            {
                this.FormExtraState = new ExtraState(this);
                this.FormExtraState.Show();
            }
            else
            {
                this.FormExtraState.Focus();
            }
        }

        /// <summary>
        /// One barcode type window at a time, recreated only after it is disposed.
        /// </summary>
        private void 编码和码制选择ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.FormBarcodeSwitch == null) || this.FormBarcodeSwitch.IsDisposed)
            {
                this.FormBarcodeSwitch = new FormBarcodeType(this);
                this.FormBarcodeSwitch.Show();
            }
            else
            {
                this.FormBarcodeSwitch.Focus();
            }
        }

        /// <summary>
        /// One advanced settings window at a time, recreated only after it is disposed.
        /// </summary>
        private void dPM高级设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.FormDPM_AdvanceSetting == null) || this.FormDPM_AdvanceSetting.IsDisposed)
            {
                this.FormDPM_AdvanceSetting = new FormDPM_Advance(this);
                this.FormDPM_AdvanceSetting.Show();
            }
            else
            {
                this.FormDPM_AdvanceSetting.Focus();
            }
        }

        /// <summary>
        /// One advanced image processing window at a time, recreated only after it is disposed.
        /// </summary>
        private void 图像高级设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.FormAdvanceImgProcSetting == null) || this.FormAdvanceImgProcSetting.IsDisposed)
            {
                this.FormAdvanceImgProcSetting = new FormAdvanceImgProc(this);
                this.FormAdvanceImgProcSetting.Show();
            }
            else
            {
                this.FormAdvanceImgProcSetting.Focus();
            }
        }
    }
}
