/*
 * Receives framed packets from a barcode reading device, reassembles them into two alternating
 * buffers, and turns each finished frame into status text, decoded data, images and configuration
 * controls. DeviceDataReceive runs for each incoming chunk: it finds the header and tail marks,
 * copies bytes into DataReceiveBufP or DataReceiveBufN, and signals SemDataOk when a frame ends.
 * DataReceiveAndStateUpdate loops on that semaphore, parses the 64-byte header, slices out the
 * config, barcode, image and region sections, and pushes results to controls through UiText,
 * UiAppend, UiImage and Invoke. UpdateParaAndDisplay shows the device configuration on the form,
 * and DeviceConfigDataSend writes the edited configuration back. The remaining handlers drive the
 * borderless window's buttons and title-bar dragging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;
using System.Xml.Linq;

namespace 合杰DPM设备配置工具Winform
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Called with each received chunk, where len is the chunk's valid byte count. A frame may
        /// arrive as one chunk holding both header and tail, or as a header chunk, then middle
        /// chunks, then a tail chunk. IsCopyToDataP picks the target buffer, and the IsReadyData
        /// flags keep a buffer the worker has not consumed from being overwritten. Bytes are copied
        /// at offset DataReceiveLenP or DataReceiveLenN, so each buffer must hold the largest
        /// frame, since CopyTo throws on overflow.
        /// </summary>
        void DeviceDataReceive(byte[] dat, int len)
        {
            // Set only when this chunk itself starts a frame. It tells a one-chunk frame apart
            // from a tail that ends a multi-chunk frame.
            bool isHeadRec = false;

            // The mark checks below read four bytes at each end, so shorter chunks are dropped
            // without touching any state.
            if (len < 4)
            {
                return;
            }
            /*DebugPrint*/
            if ((dat[0] == 0x44) && (dat[1] == 0x65) && (dat[2] == 0x62) && (dat[3] == 0x75))
            {
                // Chunks starting with these four fixed bytes go to the debug window when it is
                // open. The whole array is decoded with the system default encoding, not just the
                // first len bytes.
                if (DebugFormMain != null)
                {
                    DebugFormMain.MessageReceiveProc(Encoding.Default.GetString(dat));
                }
            }
            // A second fixed prefix sends command acknowledgements to FormCMD_Tool along with the
            // true length. These checks do not exclude each other, so the same chunk still goes
            // through the frame handling below.
            if ((dat[0] == 0x02) && (dat[1] == 0x00) && (dat[2] == 0x00) && (dat[3] == 0x01))
            {
                if (FormCMD_Tool != null)
                {
                    FormCMD_Tool.CMD_Ack_CallBack(dat, len);
                }
            }
            /*协议相关*/
            if ((dat[0] == DataHeaderFlag[0]) && (dat[1] == DataHeaderFlag[1])
                && (dat[2] == DataHeaderFlag[2]) && (dat[3] == DataHeaderFlag[3]))
            {
                // IsDataHeaderReceive persists across calls so that later middle chunks know a
                // frame is open.
                IsDataHeaderReceive = true;
                isHeadRec = true;
                // Buffer P is used when it is the current target and free; otherwise N is used if
                // N is free. A header copy starts at offset 0 and resets the length, which
                // discards any partial frame held there.
                if (IsCopyToDataP && !IsReadyDataP)
                {
                    dat.CopyTo(DataReceiveBufP, 0);
                    DataReceiveLenP = len;
                }
                else if (!IsReadyDataN)
                {
                    dat.CopyTo(DataReceiveBufN, 0);
                    DataReceiveLenN = len;
                }
            }

            /*数据尾接收到了*/
            if ((dat[len - 4] == DataEndFlag[0]) && (dat[len - 3] == DataEndFlag[1])
            && (dat[len - 2] == DataEndFlag[2]) && (dat[len - 1] == DataEndFlag[3]))
            {
                // The tail check reads the last four valid bytes, dat[len-4] through dat[len-1]. A
                // matching tail closes the frame whether or not a header was seen.
                IsDataHeaderReceive = false;
                // Whole frame in one chunk: the header branch already copied the bytes, so only
                // the ready flag is set here.
                if (isHeadRec)/*数据接收前收到全部数据*/
                {
                    if (IsCopyToDataP)
                    {
                        IsReadyDataP = true;
                    }
                    else
                    {
                        IsReadyDataN = true;
                    }
                }
                else
                {
                    // Multi-chunk frame: the tail chunk is appended after the bytes collected so
                    // far, and the buffer is marked ready. Example: a 64-byte header chunk
                    // followed by a 300-byte tail chunk leaves DataReceiveLenP at 364.
                    if (IsCopyToDataP && !IsReadyDataP)
                    {
                        dat.CopyTo(DataReceiveBufP, DataReceiveLenP);
                        DataReceiveLenP += len;
                        IsReadyDataP = true;
                    }
                    else if (!IsReadyDataN)
                    {
                        dat.CopyTo(DataReceiveBufN, DataReceiveLenN);
                        DataReceiveLenN += len;
                        IsReadyDataN = true;
                    }
                }

                {
                    // Wakes DataReceiveAndStateUpdate once per completed frame. Any exception from
                    // Release is swallowed, so the target buffer still flips below.
                    try
                    {
                        SemDataOk.Release();
                    }
                    catch (Exception e)
                    {

                    }
                }
                // P and N alternate per frame, so the next frame fills the other buffer while the
                // worker thread reads this one.
                IsCopyToDataP = !IsCopyToDataP;
                // Returning here keeps the tail chunk from being appended a second time by the
                // middle-chunk branch.
                return;
            }
            /*数据处理*/
            if (IsDataHeaderReceive && (!isHeadRec))
            {
                // Middle chunk of an open frame: it is appended at the running length of whichever
                // buffer is the current free target.
                if (IsCopyToDataP && !IsReadyDataP)
                {
                    dat.CopyTo(DataReceiveBufP, DataReceiveLenP);
                    DataReceiveLenP += len;
                }
                else if (!IsReadyDataN)
                {
                    dat.CopyTo(DataReceiveBufN, DataReceiveLenN);
                    DataReceiveLenN += len;
                }
            }
        }


        /// <summary>
        /// Shows the configuration held by DeviceCfgRead on the form. It runs on the UI thread
        /// through Invoke once per received frame. The status labels update every time. The
        /// editable controls, the ROI overlay and the sliders load only while UpdateAdjState is
        /// true, and that flag is cleared at the end.
        /// </summary>
        void UpdateParaAndDisplay(byte[] para)
        {
            // The baud rate is built from two config bytes, high and low, in units of 100.
            // Example: values 0x01 and 0x20 give (256 + 32) * 100 = 28800.
            int baudtemp = ((DeviceCfgRead.GET_CFG(0x2BFF) << 8) + DeviceCfgRead.GET_CFG(0x2AFF)) * 100;
            LabBaudrateState.Text = baudtemp.ToString();
            /*触发方式显示*/
            if (DeviceCfgRead.READ_CFG(0x0003, 1))
            {
                // The tests run in order, so the first READ_CFG match on key 0x0003 wins. Any
                // value that matches none of them is shown as external trigger.
                LabModeState.Text = "串口触发";
            }
            else if (DeviceCfgRead.READ_CFG(0x0003, 2))
            {
                LabModeState.Text = "自动触发";
            }
            else if (DeviceCfgRead.READ_CFG(0x0003, 3))
            {
                LabModeState.Text = "感应触发";
            }
            else
            {
                LabModeState.Text = "外部触发";
            }

            /*PreLight*/
            if (DeviceCfgRead.READ_CFG(0x000C, 0x000C))
            {
                // The 0-255 brightness value is shown as a percentage rounded up, because (v * 100
                // + 254) / 255 is the integer ceiling of v * 100 / 255. Example: v = 128 gives
                // 13054 / 255 = 51, v = 1 gives 1, and v = 255 gives 100.
                LabWhiteLightState.Text = ("常亮:" + (((DeviceCfgRead.GET_CFG(0x04FF) * 100) + 254) / 255).ToString() + "%");
            }
            else if (DeviceCfgRead.READ_CFG(0x000C, 0))
            {
                // Order matters: the always-on test comes first, and any value matching neither
                // test is shown as normal.
                LabWhiteLightState.Text = "关闭:0%";
            }
            else
            {
                LabWhiteLightState.Text = "正常:" + (((DeviceCfgRead.GET_CFG(0x04FF) * 100) + 254) / 255).ToString() + "%";
            }

            /*自瞄红灯状态显示*/
            if (DeviceCfgRead.READ_CFG(0x0030, 0x0030))
            {
                LabRedLightState.Text = "常亮";
            }
            else if (DeviceCfgRead.READ_CFG(0x0030, 0))
            {
                LabRedLightState.Text = "关闭";
            }
            else
            {
                LabRedLightState.Text = "正常";
            }

            /*图传开关*/
            if (DeviceCfgRead.READ_CFG(0xD801, 1))
            {
                LabImageROIMode.Text = "打开";
            }
            else
            {
                LabImageROIMode.Text = "关闭";
            }

            // Loading the editable controls only on request keeps the per-frame refresh from
            // overwriting values the user is editing.
            if (UpdateAdjState == true)
            {
                if (DeviceCfgRead.READ_CFG(0xF003, 1))
                {
                    ChbEnableModeCustom.Checked = true;
                }
                else
                {
                    ChbEnableModeCustom.Checked = false;
                }
                /*IDM触发模式*/
                if (DeviceCfgRead.READ_CFG(0x0003, 2))
                {
                    ChbTrigTypeByAuto.Checked = true;
                }
                else
                {
                    ChbTrigTypeByExit.Checked = true;
                }

                /*DMP延时时间*/
                if (DeviceCfgRead.READ_CFG(0x1380, 0x80))
                {
                    // When the enable test passes, the stored delay is shown scaled by 100, so a
                    // stored 15 shows as 1500. Otherwise the delay is forced to 0.
                    SameCodeDlyTime = DeviceCfgRead.GET_CFG(0x137F) * 100;
                    TxbSameCodeDelay.Text = SameCodeDlyTime.ToString();
                }
                else
                {
                    SameCodeDlyTime = 0;
                    TxbSameCodeDelay.Text = "0";
                }
                /*IDM间隔时间*/
                TrigInverseTime = DeviceCfgRead.GET_CFG(0x05FF) * 100;
                // The trigger interval uses the same scale of 100, so a stored 3 is shown as 300.
                TxbAutoModeInverse.Text = TrigInverseTime.ToString();
                /*图像增强*/
                if (DeviceCfgRead.READ_CFG(0x0908, 0x08))
                {
                    ChbContrastEnhance.Checked = true;
                }
                else
                {
                    ChbContrastEnhance.Checked = false;
                }
                /*直方图*/
                if (DeviceCfgRead.READ_CFG(0x0920, 0x20))
                {
                    ChbEqualizeHist.Checked = true;
                }
                else
                {
                    ChbEqualizeHist.Checked = false;
                }
                /*图像镜像*/
                if (DeviceCfgRead.READ_CFG(0x0903, 1))
                {
                    ChbImageMirror.Checked = true;
                }
                else
                {
                    ChbImageMirror.Checked = false;
                }
                /*图像反转*/
                if (DeviceCfgRead.READ_CFG(0x0904, 0x04))
                {
                    ChbImageInverse.Checked = true;
                }
                else
                {
                    ChbImageInverse.Checked = false;
                }
                /*图像ROI*/
                TxbRoiX0.Text = (DeviceCfgRead.GET_CFG(0xD4FF) * 8).ToString();
                // ROI origin and size are stored in steps of 8 pixels, so a stored 47 is shown as
                // 376.
                TxbRoiW.Text = (DeviceCfgRead.GET_CFG(0xD6FF) * 8).ToString();
                TxbRoiY0.Text = (DeviceCfgRead.GET_CFG(0xD5FF) * 8).ToString();
                TxbRoiH.Text = (DeviceCfgRead.GET_CFG(0xD7FF) * 8).ToString();

                try
                {
                    if (DeviceCfgRead.READ_CFG(0xD801, 1))
                    {
                        // Picks the divisor between device pixels and displayed pixels. The
                        // default is 2. Raw images use 16 over RS232 and 3 over HID. A size
                        // setting of 1 to 4 overrides this with the chosen list index plus one.
                        // With no raw image over a non-RS232 link the divisor is 1.
                        // ByteArrayToPolygonArray and DataReceiveAndStateUpdate repeat this
                        // cascade, and all three must stay identical so the overlays line up.
                        int size_sel_temp = 2;
                        if (DpmDevice.IsRS232Connected() && is_get_rawimg)
                        {
                            size_sel_temp = 16;
                        }
                        else if (DpmDevice.IsHIDConnected() && is_get_rawimg)
                        {
                            size_sel_temp = 3;
                        }
                        if ((DeviceCfgRead.GET_CFG(0x1F0F) > 0) && (DeviceCfgRead.GET_CFG(0x1F0F) < 5))
                        {
                            size_sel_temp = CobImageSizeSel.SelectedIndex + 1;
                        }
                        if ((is_get_rawimg == false) && (!DpmDevice.IsRS232Connected()))
                        {
                            size_sel_temp = 1;
                        }
                        BtnImageRoiCancel.Enabled = true;
                        /*ROI select*/
                        MaskRegion = new Region(new Rectangle(new Point(0, 0), MaskImg.Size));
                        MaskImg = (Bitmap)ImageShow.Clone();
                        // Device ROI coordinates become displayed pixels: multiply by 8, subtract
                        // the offset, then divide. Example: a stored x of 20 with width_offset 0
                        // and divisor 2 gives (160 - 0) / 2 = 80.
                        int roi_x0 = (DeviceCfgRead.GET_CFG(0xD4FF) * 8 - width_offset) / size_sel_temp;
                        int roi_y0 = (DeviceCfgRead.GET_CFG(0xD5FF) * 8 - height_offset) / size_sel_temp;
                        int roi_w = DeviceCfgRead.GET_CFG(0xD6FF) * 8 / size_sel_temp;
                        int roi_h = DeviceCfgRead.GET_CFG(0xD7FF) * 8 / size_sel_temp;
                        MaskRect = new Rectangle(roi_x0, roi_y0, roi_w, roi_h);
                        Region MaskRectNoFill = new Region(MaskRect);
                        MaskRegion.Exclude(MaskRectNoFill);
                        MaskImg = (Bitmap)ImageShow.Clone();
                        Graphics showimggraphics = Graphics.FromImage(MaskImg);
                        showimggraphics.FillRegion(MaskBrush, MaskRegion);
                        showimggraphics.DrawRectangle(MaskPen, MaskRect);

                        // PanImage is set through Invoke, and the Graphics object is disposed only
                        // after drawing has finished.
                        this.Invoke(new MethodInvoker(delegate
                        {
                            PanImage.BackgroundImage = MaskImg;
                        }));
                        showimggraphics.Dispose();

                    }
                    else
                    {
                        // With image streaming off there is no overlay. Clearing MaskRegion also
                        // stops the worker thread from redrawing the mask.
                        MaskRegion = null;
                        BtnImageRoiCancel.Enabled = false;
                        PanImage.Invalidate();
                    }
                }
                catch (Exception e)
                {
                    // A failure in the ROI overlay is logged, and the remaining controls still
                    // load.
                    LogRecord.WriteError(e);
                }
                /*亮度调节*/
                TrbWhileLight.Value = (((DeviceCfgRead.GET_CFG(0x04FF) * 100) + 254) / 255);
                /*曝光时间*/
                TrbExpTime.Value = DeviceCfgRead.GET_CFG(0x11FF);
                /*增益*/
                TrbGlbGain.Value = DeviceCfgRead.GET_CFG(0xC8FF);
                /*辅助灯*/
                TrbExtraLED.Value = DeviceCfgRead.GET_CFG(0x15FF);
                // Each slider value must lie within its TrackBar's Minimum..Maximum range.
                // Otherwise the setter throws out of this method before UpdateAdjState is cleared.
                TxbExtraLED.Text = DeviceCfgRead.GET_CFG(0x15FF).ToString();
                /*串口波特率*/
                CobBaudrateSet.SelectedIndex = CobBaudrateSet.Items.IndexOf(LabBaudrateState.Text);
                /*图像大小选择*/
                int imagesize_sel = DeviceCfgRead.GET_CFG(0x1F0F);
                // Size settings 1 to 4 map to list entries 0 to 3; any other value selects entry
                // 2.
                if ((imagesize_sel > 0) && (imagesize_sel < 5))
                {
                    CobImageSizeSel.SelectedIndex = imagesize_sel - 1;
                }
                else
                {
                    CobImageSizeSel.SelectedIndex = 2;
                }
                // Values below 0 or above 5 hide the size selector. The values 0 and 5 keep it
                // visible with entry 2 selected.
                if ((imagesize_sel < 0) || (imagesize_sel > 5))
                {
                    CobImageSizeSel.Visible = false;
                    LabImageSize.Visible = false;
                    CobImageSizeSel.SelectedIndex = 2;
                }
                else
                {
                    LabImageSize.Visible = true;
                    CobImageSizeSel.Visible = true;
                }

                // Cleared so that the next frame refreshes only the status labels.
                UpdateAdjState = false;
            }
        }

        /// <summary>
        /// Unpacks barcode outlines. Each 32-byte record holds four corners as X,Y pairs of
        /// little-endian signed 32-bit integers, divided by the same display divisor used for
        /// images. len / 32 drops any trailing partial record, and the new array's default elements
        /// are filled in place.
        /// </summary>
        Polygon[] ByteArrayToPolygonArray(byte[] dat, int len)
        {
            int temp_len = len / 32;
            int temp_div = 2;
            if (DpmDevice.IsRS232Connected() && is_get_rawimg)
            {
                temp_div = 16;
            }
            else if (DpmDevice.IsHIDConnected() && is_get_rawimg)
            {
                temp_div = 3;
            }
            if ((DeviceCfgRead.GET_CFG(0x1F0F) > 0) && (DeviceCfgRead.GET_CFG(0x1F0F) < 5))
            {
                temp_div = CobImageSizeSel.SelectedIndex + 1;
            }
            if ((is_get_rawimg == false) && (!DpmDevice.IsRS232Connected()))
            {
                temp_div = 1;
            }
            Polygon[] polygon = new Polygon[temp_len];
            for (int i = 0; i < temp_len; i++)
            {
                // Example: bytes 0x40 0x01 0x00 0x00 at offset 0 give 0x0140 = 320, which a
                // divisor of 2 turns into 160. A top byte of 0x80 or more makes the value
                // negative.
                polygon[i].p0.X = ((dat[i * 8 * 4 + 0 + 3] << 24) + (dat[i * 8 * 4 + 0 + 2] << 16) + (dat[i * 8 * 4 + 0 + 1] << 8) + (dat[i * 8 * 4 + 0 + 0] << 0)) / temp_div;
                polygon[i].p0.Y = ((dat[i * 8 * 4 + 4 + 3] << 24) + (dat[i * 8 * 4 + 4 + 2] << 16) + (dat[i * 8 * 4 + 4 + 1] << 8) + (dat[i * 8 * 4 + 4 + 0] << 0)) / temp_div;
                polygon[i].p1.X = ((dat[i * 8 * 4 + 8 + 3] << 24) + (dat[i * 8 * 4 + 8 + 2] << 16) + (dat[i * 8 * 4 + 8 + 1] << 8) + (dat[i * 8 * 4 + 8 + 0] << 0)) / temp_div;
                polygon[i].p1.Y = ((dat[i * 8 * 4 + 12 + 3] << 24) + (dat[i * 8 * 4 + 12 + 2] << 16) + (dat[i * 8 * 4 + 12 + 1] << 8) + (dat[i * 8 * 4 + 12 + 0] << 0)) / temp_div;
                polygon[i].p2.X = ((dat[i * 8 * 4 + 16 + 3] << 24) + (dat[i * 8 * 4 + 16 + 2] << 16) + (dat[i * 8 * 4 + 16 + 1] << 8) + (dat[i * 8 * 4 + 16 + 0] << 0)) / temp_div;
                polygon[i].p2.Y = ((dat[i * 8 * 4 + 20 + 3] << 24) + (dat[i * 8 * 4 + 20 + 2] << 16) + (dat[i * 8 * 4 + 20 + 1] << 8) + (dat[i * 8 * 4 + 20 + 0] << 0)) / temp_div;
                polygon[i].p3.X = ((dat[i * 8 * 4 + 24 + 3] << 24) + (dat[i * 8 * 4 + 24 + 2] << 16) + (dat[i * 8 * 4 + 24 + 1] << 8) + (dat[i * 8 * 4 + 24 + 0] << 0)) / temp_div;
                polygon[i].p3.Y = ((dat[i * 8 * 4 + 28 + 3] << 24) + (dat[i * 8 * 4 + 28 + 2] << 16) + (dat[i * 8 * 4 + 28 + 1] << 8) + (dat[i * 8 * 4 + 28 + 0] << 0)) / temp_div;
            }
            return polygon;
        }

        /// <summary>
        /// Worker loop that consumes completed frames until is_stop is set. Each pass blocks on
        /// SemDataOk and parses the buffer marked ready. It then updates counters and labels, draws
        /// the image and outlines, refreshes other open forms, and finally frees one buffer for the
        /// receiver.
        /// </summary>
        void DataReceiveAndStateUpdate()
        {
            UInt32 datalen;
            // Holds the received length of the buffer being parsed. It is compared with the parsed
            // length to tell whether every section arrived.
            int datalen_Remmber = 0;/*避免多次协议传输,只传输最后一个协议数据到软件界面*/
            while (!is_stop)
            {
                try
                {
                    datalen = 0;
                    byte[] receiveptr = null;
                    // BtnClose also releases this semaphore, so the is_stop check right after it
                    // lets the thread leave instead of parsing old data.
                    SemDataOk.WaitOne();
                    if (is_stop)
                    {
                        break;
                    }
                    // If both buffers are ready, N is read because it is tested second.
                    if (IsReadyDataP)
                    {
                        receiveptr = DataReceiveBufP;
                        datalen_Remmber = DataReceiveLenP;
                    }
                    if (IsReadyDataN)
                    {
                        receiveptr = DataReceiveBufN;
                        datalen_Remmber = DataReceiveLenN;
                    }
                    if ((receiveptr != null))
                    {
                        // The first 64 bytes fill the shared ProtocolHeader, which
                        // DeviceConfigDataSend also writes to.
                        ProtocolHeader.DataFormByteArray(receiveptr);

                        BarcodeLen = ProtocolHeader.BarCodeLen;
                        BarcodeType = ProtocolHeader.BarCodeType;
                        ImageWidth = ProtocolHeader.ImageWidth;
                        ImageHeight = ProtocolHeader.ImageHeight;
                        ImageSize = ProtocolHeader.ImageSize;
                        ImageType = ProtocolHeader.ImageType;
                        // The header CRC comes from crc32_offset with arguments 64 and 8, the same
                        // call DeviceConfigDataSend uses to stamp outgoing headers. Frames that
                        // fail it are skipped, but a buffer flag is still cleared further down.
                        uint crc32temp = HJ_CRC32_n.HJ_CRC32.crc32_offset(receiveptr, 64, 8);
                        uint calc = ProtocolHeader.ParaCrc32;
                        if (ProtocolHeader.Crc32 == crc32temp)
                        {
                            // datalen is the running offset of the next section. Sections follow
                            // in a fixed order: header, config, barcode, image, regions, and each
                            // is present only if its DataSwitch bit is set. Example: bits 1 and 2
                            // with a 12-byte barcode put the config at 64 and the barcode at 320,
                            // ending at 332.
                            datalen += 64;
                            if ((ProtocolHeader.DataSwitch & 1) == 1)//有配置参数
                            {
                                // The config is copied into DeviceParaRead, and sending is
                                // enabled, only when its own CRC matches ParaCrc32. The offset
                                // still advances by 256 either way, so later sections stay
                                // aligned.
                                if (HJ_CRC32_n.HJ_CRC32.crc32_offset(receiveptr, 256 + (int)datalen, (int)datalen) == calc)
                                {
                                    SendConfigDataEn = true;
                                    Array.Copy(receiveptr, datalen, DeviceParaRead, 0, 256);
                                }
                                datalen += 256;
                            }
                            if ((ProtocolHeader.DataSwitch & 2) == 2)//有条码数据
                            {
                                Array.Copy(receiveptr, datalen, BarcodeData, 0, BarcodeLen);
                                datalen += (uint)BarcodeLen;
                            }
                            if ((ProtocolHeader.DataSwitch & 4) == 4)//有图像数据
                            {
                                Array.Copy(receiveptr, datalen, ImageData, 0, ImageSize);
                                datalen += ImageSize;
                            }
                            if ((ProtocolHeader.DataSwitch & 8) == 8)//有条码区域信息
                            {
                                // Each barcode region takes 4 points * 8 bytes = 32 bytes, which
                                // matches the record size in ByteArrayToPolygonArray.
                                Array.Copy(receiveptr, datalen, RegionData, 0, ProtocolHeader.BarCodeNum * 4 * 8);
                                datalen += (UInt32)ProtocolHeader.BarCodeNum * 4 * 8;

                                // With no regions, BarCodeRegion keeps its previous outlines.
                                if (ProtocolHeader.BarCodeNum > 0)
                                {
                                    BarCodeRegion = ByteArrayToPolygonArray(RegionData, (int)ProtocolHeader.BarCodeNum * 4 * 8);
                                }
                            }
                            UiText("LabDeviceState", "已连接(" + ProtocolHeader.DeviceID.ToString("X8") + ")");
                            TrigCount++;
                            UiText("LabTrigCount", TrigCount.ToString());
                            if (BarcodeLen > 0)//解码成功
                            {
                                DecodeSuccessCount++;
                                UiText("LabDecodeSuccessCount", DecodeSuccessCount.ToString());
                                UiText("LabNowDecodeTime", ProtocolHeader.DecodeTime.ToString());
                                UpdateQueueValue(ProtocolHeader.DecodeTime);
                                UiText("LabBarcodeLen", BarcodeLen.ToString());
                                string SelTypeName = Enum.GetName(typeof(AllBarcodeType), BarcodeType);

                                // The bytes are decoded with the system default code page, and a
                                // clone of the text is kept in BarcodeStr.
                                string str = Encoding.Default.GetString(BarcodeData, 0, BarcodeLen);
                                BarcodeStr = (string)str.Clone();
                                if (SelTypeName != null)
                                {
                                    UiText("LabBarcodeType", SelTypeName);
                                }
                                else
                                {
                                    UiText("LabBarcodeType", "未知条码");
                                }
                                // Long codes are shortened to the first 40 and last 4 characters,
                                // 47 in all. A 60-character code shows characters 0-39, then
                                // "...", then 56-59.
                                if (str.Length > 45)
                                {
                                    UiText("LabBarcodeData", str.Substring(0, 40) + "..." + str.Substring(str.Length - 4, 4));
                                }
                                else
                                {
                                    UiText("LabBarcodeData", str);
                                }

                                UiAppend("TxbShowMessage", str + System.Environment.NewLine);

                                if (ChbBarcodeHidOut.Checked)
                                {
                                    // SendKeys treats + ^ % ~ ( ) { } [ ] as special, so each one
                                    // is wrapped in braces to be typed literally; "A+B" is sent as
                                    // "A{+}B". SendWait blocks until the keys are processed.
                                    SendKeys.SendWait(Regex.Replace(str, @"[+^%~(){}\[\]]", "{$0}"));
                                }
                            }
                            // Maps the mode number onto 1..3: 1 stays 1, 2 stays 2, and 0 becomes
                            // 3.
                            UiText("LabCurrentModeNum", ((ProtocolHeader.ScanModeNum + 2) % 3 + 1).ToString());
                            // An attempt counts as an image trigger if it decoded successfully or
                            // its decode time was over 300.
                            if ((ProtocolHeader.DecodeTime > 300) || (BarcodeLen > 0))//解码+成功
                            {
                                ImageTrigCount++;
                            }
                            // This is double division, so with ImageTrigCount at 0 the ratio is
                            // NaN rather than an exception.
                            DecodeProportion = (double)DecodeSuccessCount / ImageTrigCount;
                            UiText("LabDecodeProportion", DecodeProportion.ToString("0.0%"));
                            // Runs once every 8 frames. Ticks are 100 ns, so 10,000,000 / elapsed
                            // * 8 is frames per second; 8 frames in 4,000,000 ticks (0.4 s) give
                            // 20. The first pass only records the time.
                            if ((FrameCount & 0x07) == 0x07)//每八帧数据计算帧率
                            {
                                long tempTime = DateTime.Now.Ticks;
                                if (NowTime != 0)
                                {
                                    FrameTime = 10000000.0 / (tempTime - NowTime) * 8;
                                    UiText("LabImageRate", ((long)FrameTime).ToString());
                                }
                                NowTime = tempTime;
                            }
                            FrameCount++;
                            // UpdateParaAndDisplay touches many controls, so it runs on the UI
                            // thread. Invoke blocks this thread until it finishes.
                            this.Invoke(new MethodInvoker(
                            delegate()
                            {
                                /*更新参数并显示*/
                                UpdateParaAndDisplay(DeviceParaRead);
                            }));

                            {
                                string ScanModeS = "";
                                // Shows a mode label taken from key 0xE0FF (5 gives VL, 4 gives
                                // VO, anything else VM), followed by the 0xE2FF value.
                                if (DeviceCfgRead.GET_CFG(0xE0FF) == 5)
                                {
                                    ScanModeS = "VL";
                                }
                                else if (DeviceCfgRead.GET_CFG(0xE0FF) == 4)
                                {
                                    ScanModeS = "VO";
                                }
                                else
                                {
                                    ScanModeS = "VM";
                                }
                                UiText("LabInformation", ScanModeS + DeviceCfgRead.GET_CFG(0xE2FF));
                            }

                            if (FormBarcodeSwitch != null)
                            {
                                // The barcode type form refreshes on every second frame whose
                                // count ends in binary 11, which is about every 8 frames.
                                // DeviceConfigDataSend resets this counter, which postpones the
                                // next refresh.
                                if ((FrameCount & 0x03) == 0x03)
                                {
                                    UpdateOtherForm++;
                                    if (UpdateOtherForm > 1)//更新条码类型
                                    {
                                        this.Invoke(new MethodInvoker(
                                        delegate()
                                        {
                                            FormBarcodeSwitch.UpdateBarcodeType();
                                        }));
                                        UpdateOtherForm = 0;
                                    }
                                }
                            }
                            // The extra state form and the advanced DPM form update every frame
                            // while open. The advanced form receives the frame count and barcode
                            // length to drive its automatic mode.
                            if (FormExtraState != null)
                            {
                                this.Invoke(new MethodInvoker(
                                delegate()
                                {
                                    FormExtraState.UpdateDeviceState();
                                }));
                            }
                            if (FormDPM_AdvanceSetting != null)
                            {
                                this.Invoke(new MethodInvoker(
                                delegate()
                                {
                                    /*DPM自动模式*/
                                    FormDPM_AdvanceSetting.DpmModeAutoChange(FrameCount, BarcodeLen);
                                }));
                            }            
                            /*图像数据相关*/
                            if ((datalen == (datalen_Remmber - 4)) && (ImageWidth > 0) && (ImageHeight > 0))
                            {
                                // The image is drawn only when the header gives a non-zero size
                                // and the parsed length equals the received length minus the
                                // 4-byte tail, meaning every section was accounted for.
                                if (ImageWidth == 640)
                                {
                                    Olittle = true;
                                }
                                // When this config test passes, only a window of the image is
                                // sent, and it is pasted into the existing picture at its
                                // position. Otherwise the frame is a full image.
                                if (DeviceCfgRead.READ_CFG(0x2C08, 0x08))
                                {
                                    int select_div_k = 2;/*1:752*480 2:376*240 3:188*120 4:92*60*/
                                    if (DpmDevice.IsRS232Connected() && is_get_rawimg)
                                    {
                                        select_div_k = 16;
                                    }
                                    else if (DpmDevice.IsHIDConnected() && is_get_rawimg)
                                    {
                                        select_div_k = 3;
                                    }
                                    if ((DeviceCfgRead.GET_CFG(0x1F0F) > 0) && (DeviceCfgRead.GET_CFG(0x1F0F) < 5))
                                    {
                                        select_div_k = CobImageSizeSel.SelectedIndex + 1;
                                    }
                                    if ((is_get_rawimg == false) && (!DpmDevice.IsRS232Connected()))
                                    {
                                        select_div_k = 1;
                                    }
                                    // Window position and size use steps of 8 and the same divisor
                                    // as the ROI. A zero size is raised to 1 so the bitmap has at
                                    // least one pixel.
                                    int posX = (DeviceCfgRead.GET_CFG(0xC4FF) * 8 - width_offset) / select_div_k;
                                    int posY;
                                    int img_width_num = DeviceCfgRead.GET_CFG(0xC6FF) * 8 / select_div_k;
                                    posY = (DeviceCfgRead.GET_CFG(0xC5FF) * 8 - height_offset) / select_div_k;
                                    int img_height_num = DeviceCfgRead.GET_CFG(0xC7FF) * 8 / select_div_k;
                                    if (img_width_num == 0)
                                    {
                                        img_width_num = 1;
                                    }
                                    if (img_height_num == 0)
                                    {
                                        img_height_num = 1;
                                    }
                                    // For divisors above 2, the canvas restarts from the last full
                                    // image, or from a blank bitmap of 752/k by 480/k; with k = 16
                                    // that is 47 by 30.
                                    if (select_div_k > 2)
                                    {
                                        if (ImageRecord != null)
                                        {
                                            ImageShow = ImageRecord;
                                        }
                                        else
                                        {
                                            ImageShow = new Bitmap(752 / select_div_k, 480 / select_div_k);
                                        }

                                    }
                                    Image temp = Byte2Bitmap(ImageData, img_width_num, img_height_num, PixelFormat.Format32bppArgb, ImageType);
                                    Graphics graphics = Graphics.FromImage(ImageShow);
                                    // The window is drawn at posX,posY. Outline points are shifted
                                    // by the same amount because they are relative to the window.
                                    graphics.DrawImage(temp, posX, posY);
                                    temp.Dispose();
                                    if (BarcodeLen > 0)
                                    {
                                        if (BarCodeRegion != null)
                                        {
                                            for (int k = 0; k < BarCodeRegion.Length; k++)
                                            {
                                                Point[] pointtemp = BarCodeRegion[k].ToPointArray();
                                                for (int i = 0; i < pointtemp.Length; i++)
                                                {
                                                    pointtemp[i].X += posX;
                                                    pointtemp[i].Y += posY;
                                                }
                                                graphics.DrawLines(BarcodePen, pointtemp);
                                            }
                                        }
                                    }
                                    // While a mask is active, showing the image is left to the
                                    // mask redraw at the end of the pass.
                                    if (MaskRegion == null)
                                    {
                                        this.Invoke(new MethodInvoker(
                                        delegate()
                                        {
                                            UiImage("PanImage", ImageShow);
                                        }));
                                    }
                                    graphics.Dispose();
                                }
                                else
                                {
                                    // Full image: a copy without outlines is kept in ImageRecord
                                    // as the base for later window frames. The outlines are then
                                    // drawn onto ImageShow only.
                                    ImageShow = Byte2Bitmap(ImageData, ImageWidth, ImageHeight, PixelFormat.Format32bppArgb, ImageType);
                                    ImageRecord = (Bitmap)ImageShow.Clone();
                                    if (BarcodeLen > 0)
                                    {
                                        if (BarCodeRegion != null)
                                        {
                                            Graphics graphics2 = Graphics.FromImage(ImageShow);
                                            for (int k = 0; k < BarCodeRegion.Length; k++)
                                            {
                                                graphics2.DrawLines(BarcodePen, BarCodeRegion[k].ToPointArray());
                                            }
                                            graphics2.Dispose();
                                        }
                                    }
                                    if (MaskRegion == null)
                                    {
                                        UiImage("PanImage", ImageShow);
                                    }
                                }
                            }

                            // SaveImg is written as a JPEG named after FrameCount, and the folder
                            // is created first if it is missing.
                            if ((ChbSaveImage.Checked == true) && (ImageSaveFolderPath != null) && SaveImg != null)
                            {
                                if (!Directory.Exists(ImageSaveFolderPath))
                                {
                                    Directory.CreateDirectory(ImageSaveFolderPath);
                                }
                                SaveImg.Save(Path.Combine(ImageSaveFolderPath, FrameCount.ToString() + ".jpg"), ImageFormat.Jpeg);
                            }
                        }
                    }

                    // Frees exactly one buffer per pass, P before N, so the receiver can refill
                    // it.
                    if (IsReadyDataP)
                    {
                        IsReadyDataP = false;
                    }
                    else if (IsReadyDataN)
                    {
                        IsReadyDataN = false;
                    }

                    /*MaskRegion*/
                    if ((MaskRegion != null) && (!IsSelectPress))
                    {
                        try
                        {
                            // Redraws the mask and ROI frame over a copy of the latest image
                            // unless a selection drag is in progress. Errors are logged and the
                            // loop continues.
                            MaskImg = (Bitmap)ImageShow.Clone();
                            Graphics showimggraphics = Graphics.FromImage(MaskImg);
                            showimggraphics.FillRegion(MaskBrush, MaskRegion);
                            showimggraphics.DrawRectangle(MaskPen, MaskRect);
                            UiImage("PanImage", MaskImg);
                            showimggraphics.Dispose();
                        }
                        catch (Exception e)
                        {
                            LogRecord.WriteError(e);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure in a pass is logged, and the loop waits for the next frame.
                    LogRecord.WriteError(e);
                }
            }
            ThreadDataProc.DisableComObjectEagerCleanup();
        }
        /// <summary>
        /// Sets a named label's text from any thread. LabDeviceState.InvokeRequired stands in for
        /// the whole form, and the method re-enters itself on the UI thread through Invoke, which
        /// blocks the caller. An unknown name sets the window title to the text instead.
        /// </summary>
        public void UiText(string filed, string text)
        {
            if (LabDeviceState.InvokeRequired)
            {
                this.Invoke(new uiText(UiText), new object[] { filed, text });
            }
            else
            {
                if (filed == "LabDeviceState")
                {
                    LabDeviceState.Text = text;
                }
                else if (filed == "LabTrigCount")
                {
                    LabTrigCount.Text = text;
                }
                else if (filed == "LabDecodeSuccessCount")
                {
                    LabDecodeSuccessCount.Text = text;
                }
                else if (filed == "LabNowDecodeTime")
                {
                    LabNowDecodeTime.Text = text;
                }
                else if (filed == "LabBarcodeLen")
                {
                    LabBarcodeLen.Text = text;
                }
                else if (filed == "LabBarcodeType")
                {
                    LabBarcodeType.Text = text;
                }
                else if (filed == "LabBarcodeData")
                {
                    LabBarcodeData.Text = text;
                }
                else if (filed == "LabCurrentModeNum")
                {
                    LabCurrentModeNum.Text = text;
                }
                else if (filed == "LabDecodeProportion")
                {
                    LabDecodeProportion.Text = text;
                }
                else if (filed == "LabImageRate")
                {
                    LabImageRate.Text = text;
                }
                else if (filed == "LabInformation")
                {
                    LabInformation.Text = text;
                }
                else
                    this.Text = text;
            }
        }

        /// <summary>
        /// Uses the same thread marshalling as UiText. Only TxbShowMessage is handled; any other
        /// name clears the window title.
        /// </summary>
        public void UiAppend(string filed, string text)
        {
            if (LabDeviceState.InvokeRequired)
            {
                this.Invoke(new uiAppend(UiAppend), new object[] { filed, text });
            }
            else
            {
                if (filed == "TxbShowMessage")
                {
                    TxbShowMessage.AppendText(text);
                }
                else
                    this.Text = "";
            }
        }

        /// <summary>
        /// Sets PanImage's background from any thread. The bitmap reference is assigned directly,
        /// and any other name clears the window title.
        /// </summary>
        public void UiImage(string filed, Image img)
        {
            if (LabDeviceState.InvokeRequired)
            {
                this.Invoke(new uiImage(UiImage), new object[] { filed, img });
            }
            else
            {
                if (filed == "PanImage")
                {
                    PanImage.BackgroundImage = img;
                }
                else
                    this.Text = "";
            }
        }

        /// <summary>  
        /// 结构体转byte数组  
        /// </summary>  
        /// <param name="obj">要转换的结构体</param>  
        /// <returns>转换后的byte数组</returns>  
        public static byte[] StructToBytes(object obj)
        {
            //得到结构体的大小 
            int size = Marshal.SizeOf(obj);
            //创建byte数组  
            byte[] bytes = new byte[size];
            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //清零,未赋值的数组字段不会写入
            Marshal.Copy(new byte[size], 0, structPtr, size);
            //将结构体拷到分配好的内存空间  
            Marshal.StructureToPtr(obj, structPtr, false);
            //从内存空间拷到byte数组  
            Marshal.Copy(structPtr, bytes, 0, size);
            //释放内存空间  
            Marshal.FreeHGlobal(structPtr);
            //返回byte数组  
            return bytes;
        }

        /// <summary>
        /// Sends the edited configuration back as a 320-byte packet: a 64-byte header followed by
        /// the 256 bytes of DeviceParaRead. It works only after a received config block has passed
        /// its CRC, and returns false otherwise. The header is serialized twice because its Crc32
        /// field lies inside the bytes being checked: the first pass computes it and the second
        /// writes it. The shared ProtocolHeader is reused, so the receive thread's next frame
        /// overwrites these fields.
        /// </summary>
        public bool DeviceConfigDataSend(UInt32 action)
        {
            if (SendConfigDataEn)
            {
                byte[] SendPara = new Byte[320];
                ProtocolHeader.Header = 0x802E2E80;
                ProtocolHeader.DataSwitch = 1;
                ProtocolHeader.ParaAction = action;
                // ParaCrc32 covers the 256 parameter bytes, mirroring the check the receive path
                // applies to incoming config.
                ProtocolHeader.ParaCrc32 = HJ_CRC32_n.HJ_CRC32.crc32(DeviceParaRead, 256);

                byte[] temp_header = StructToBytes(ProtocolHeader);
                ProtocolHeader.Crc32 = HJ_CRC32_n.HJ_CRC32.crc32_offset(temp_header, Marshal.SizeOf(ProtocolHeader), 8);

                temp_header = StructToBytes(ProtocolHeader);
                temp_header.CopyTo(SendPara, 0);
                DeviceParaRead.CopyTo(SendPara, 64);
                DpmDevice.SendData(SendPara, SendPara.Length);
                // Resetting the counter postpones the next barcode type refresh in
                // DataReceiveAndStateUpdate.
                UpdateOtherForm = 0;
                return true;
            }
            return false;
        }

        /*软件事件相关*/
        /*********************************************************************************************/

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Releasing both semaphores wakes threads blocked on them, so they can see is_stop and
            // exit.
            SemDataOk.Release();
            DpmDevice.SemConnect.Release();
            is_stop = true;
            LogRecord.SaveLogFile();
            // The device is closed and destroyed on the UI thread before the process ends with
            // exit code 0.
            this.Invoke(
            new MethodInvoker(
            delegate()
            {
                DpmDevice.CloseDevice();
                DpmDevice.DestroyDevice();
            }));
            System.Environment.Exit(0);
        }

        private void BtnMaxbox_Click(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }

        private void BtnMinbox_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void BtnMinbox_MouseEnter(object sender, EventArgs e)
        {
            BtnMinbox.Image = Properties.Resources.btn_mini_highlight;
        }

        private void BtnMinbox_MouseLeave(object sender, EventArgs e)
        {
            BtnMinbox.Image = Properties.Resources.btn_mini_normal;
        }

        private void BtnMinbox_MouseDown(object sender, MouseEventArgs e)
        {
            BtnMinbox.Image = Properties.Resources.btn_mini_down;
        }

        private void BtnMaxbox_MouseEnter(object sender, EventArgs e)
        {
            // Shows the restore or maximize icon depending on the current window state.
            if (this.WindowState == FormWindowState.Maximized)
            {
                BtnMaxbox.Image = Properties.Resources.btn_restore_highlight;
            }
            else
                BtnMaxbox.Image = Properties.Resources.btn_max_highlight;
        }

        private void BtnMaxbox_MouseLeave(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                BtnMaxbox.Image = Properties.Resources.btn_restore_normal;
            }
            else
                BtnMaxbox.Image = Properties.Resources.btn_max_normal;
        }

        private void BtnMaxbox_MouseDown(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                BtnMaxbox.Image = Properties.Resources.btn_restore_down;
            }
            else
                BtnMaxbox.Image = Properties.Resources.btn_max_down;
        }

        private void BtnClose_MouseEnter(object sender, EventArgs e)
        {
            BtnClose.Image = Properties.Resources.btn_close_highlight;
        }

        private void BtnClose_MouseLeave(object sender, EventArgs e)
        {
            BtnClose.Image = Properties.Resources.btn_close_disable;
        }

        private void BtnClose_MouseDown(object sender, MouseEventArgs e)
        {
            BtnClose.Image = Properties.Resources.btn_close_down;
        }

        /// <summary>
        /// Records where the title bar was grabbed, relative to the form, so the borderless window
        /// can be dragged.
        /// </summary>
        private void PanTitle_MouseDown(object sender, MouseEventArgs e)
        {
            FormPoint.X = e.X;
            FormPoint.Y = e.Y;
        }

        private void PanTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Keeps the grab point under the cursor by placing the form's corner at the screen
                // cursor position minus the stored offset. Example: grabbing at (30, 10) with the
                // cursor at (500, 300) puts the form at (470, 290).
                this.Top = Control.MousePosition.Y - FormPoint.Y;
                this.Left = Control.MousePosition.X - FormPoint.X;
            }
        }

        private void LabTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Adds the label's location so the offset is measured from the label's parent rather
            // than from the label itself.
            FormPoint.X = e.X + LabTitle.Location.X;
            FormPoint.Y = e.Y + LabTitle.Location.Y;
        }

        private void LabTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Top = Control.MousePosition.Y - FormPoint.Y;
                this.Left = Control.MousePosition.X - FormPoint.X;
            }
        }

        /*********************************************************************************************/
    }
}
