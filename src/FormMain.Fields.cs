/*
 * Holds the main window's shared state and its startup path. The constructor wraps the
 * DeviceParaRead buffer in DeviceCfgRead and sizes the display bitmaps from PanImage. On load, a
 * background thread running DataReceiveAndStateUpdate is started before the AutoConectDevice is
 * created with the receive and state callbacks and the read-back request. Connection changes
 * update the status label, send a read-back on connect, and clear SendConfigDataEn on disconnect.
 * WndProc turns a thin band along the client edges into resize handles and releases
 * DpmDevice.SemConnect when a port arrives or is removed.
 */
using HJ_AutoConectDevice;
using ModuleSetting_n;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace 合杰DPM设备配置工具Winform
{
    public partial class FormMain : Form
    {
        #region 参数动作
        /// <summary>
        /// Each action is a distinct single bit, so several can be combined with bitwise OR in one
        /// value.
        /// </summary>
        const UInt32 PARA_ACTION_SAVE_NOW = 0x00001;
        const UInt32 PARA_ACTION_RECOVER_FACTORY = 0x00004;
        const UInt32 PARA_ACTION_LED_PWM = 0x00010;
        const UInt32 PARA_ACTION_SENSOR_ADJ = 0x00020;
        const UInt32 PARA_ACTION_TIRG_CHANGE = 0x00040;
        const UInt32 PARA_ACTION_RECOVER_USER = 0x00080;
        const UInt32 PARA_ACTION_IMAGE_ROI = 0x00100;
        #endregion

        #region 窗口消息
        /// <summary>
        /// Standard Win32 message, device-event and hit-test codes used by WndProc.
        /// </summary>
        const int WM_NCHITTEST = 0x0084;
        const int WM_DEVICECHANGE = 0x0219;
        const int DBT_DEVICEARRIVAL = 0x8000;
        const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        const int DBT_DEVTYP_PORT = 0x0003;
        const int HTLEFT = 10;
        const int HTRIGHT = 11;
        const int HTTOP = 12;
        const int HTTOPLEFT = 13;
        const int HTTOPRIGHT = 14;
        const int HTBOTTOM = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT = 17;
        /// <summary>
        /// Width in pixels of the band inside the client area that WndProc reports as a resize
        /// edge.
        /// </summary>
        const int BorderWidth = 5;
        #endregion

        #region 设备与协议
        public AutoConectDevice DpmDevice;
        public byte[] DeviceParaRead = new byte[256];
        public ModuleSetting DeviceCfgRead;
        public bool UpdateAdjState = true;
        bool SendConfigDataEn = false;
        ProtocolHeaderStu ProtocolHeader;
        byte[] DataHeaderFlag = { 0x80, 0x2E, 0x2E, 0x80 };
        byte[] DataEndFlag = { 0x2E, 0x80, 0x80, 0x2E };
        /*触发指令:写地址0x0002为1*/
        byte[] TrigCMD = { 0x7E, 0x00, 0x08, 0x01, 0x00, 0x02, 0x01, 0x02, 0xDA };

        /// <summary>
        /// Two receive buffers of 0x100000 bytes (1,048,576 each), each with its own length and
        /// ready flag.
        /// </summary>
        byte[] DataReceiveBufP = new byte[0x100000];
        byte[] DataReceiveBufN = new byte[0x100000];
        int DataReceiveLenP = 0;
        int DataReceiveLenN = 0;
        bool IsDataHeaderReceive = false;
        bool IsCopyToDataP = true;
        bool IsReadyDataP = false;
        bool IsReadyDataN = false;
        /// <summary>
        /// Starts at count 0 with maximum int.MaxValue, so a WaitOne blocks until a Release adds to
        /// the count.
        /// </summary>
        Semaphore SemDataOk = new Semaphore(0, int.MaxValue);
        Thread ThreadDataProc;
        bool is_stop = false;
        bool is_get_rawimg = true;
        #endregion

        #region 条码与图像
        int BarcodeLen = 0;
        int BarcodeType = 0;
        string BarcodeStr = "";
        byte[] BarcodeData = new byte[0x10000];
        int ImageWidth = 0;
        int ImageHeight = 0;
        UInt32 ImageSize = 0;
        byte ImageType = 0;
        /// <summary>
        /// Sized for 752 x 480 one-byte pixels, which is 360,960 bytes.
        /// </summary>
        byte[] ImageData = new byte[752 * 480];
        byte[] RegionData = new byte[256 * 32];
        Polygon[] BarCodeRegion = null;
        Bitmap ImageShow;
        Bitmap ImageRecord = null;
        Bitmap MaskImg;
        Region MaskRegion = null;
        Rectangle MaskRect;
        Brush MaskBrush = new SolidBrush(Color.FromArgb(128, Color.Black));
        Pen MaskPen = new Pen(Color.Lime, 1);
        Pen BarcodePen = new Pen(Color.Lime, 2);
        string ImageSaveFolderPath = null;
        bool Olittle = false;
        int width_offset = 0;
        int height_offset = 0;
        #endregion

        #region 统计
        int TrigCount = 0;
        int DecodeSuccessCount = 0;
        int ImageTrigCount = 0;
        double DecodeProportion = 0;
        long FrameCount = 0;
        long NowTime = 0;
        double FrameTime = 0;
        int UpdateOtherForm = 0;
        /// <summary>
        /// Recent decode times; UpdateChart keeps at most 20 entries.
        /// </summary>
        Queue<UInt32> DecodeTimeQueue = new Queue<UInt32>();
        #endregion

        #region 界面状态
        Point FormPoint;
        Size FormSize;
        bool IsSelectRoi = false;
        bool IsSelectPress = false;
        bool IsSelectOK = false;
        bool suppost_tips = true;
        int PosX0, PosY0, PosX1, PosY1;
        int RoiX0, RoiY0, RoiX1, RoiY1;
        bool RedLightEn = true;
        bool WhiteLightEn = true;
        DataPoint LastPoint = null;
        Color LastColor;
        int SameCodeDlyTime = 0;
        int TrigInverseTime = 0;
        #endregion

        #region 子窗口
        /// <summary>
        /// Child windows stay null until they are created; DeviceStateChange checks FormCMD_Tool
        /// for both null and IsDisposed before calling it.
        /// </summary>
        DebugForm DebugFormMain = null;
        CMD_Tool.CMD_Tool FormCMD_Tool = null;
        FormEditTrigCMD EditTrigCMD = null;
        FormConnectSetting SettingForm = null;
        About AboutForm = null;
        ExtraState FormExtraState = null;
        FormBarcodeType FormBarcodeSwitch = null;
        FormDPM_Advance FormDPM_AdvanceSetting = null;
        FormAdvanceImgProc FormAdvanceImgProcSetting = null;
        #endregion

        public FormMain()
        {
            // InitializeComponent must run first, because PanImage and its BackgroundImage are
            // used right after to size ImageShow, and MaskImg is a clone of the same size.
            InitializeComponent();
            DeviceCfgRead = new ModuleSetting(DeviceParaRead);
            ImageShow = new Bitmap(PanImage.BackgroundImage.Width, PanImage.BackgroundImage.Height);
            MaskImg = (Bitmap)ImageShow.Clone();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            FormSize = this.Size;
            // A background thread does not keep the process alive after the form closes; it is
            // started before DpmDevice is created.
            ThreadDataProc = new Thread(DataReceiveAndStateUpdate);
            ThreadDataProc.IsBackground = true;
            ThreadDataProc.Start();
            // ReadBackCMD() is evaluated once here and passed as a ready byte array.
            DpmDevice = new AutoConectDevice(DeviceDataReceive, DeviceStateChange, ReadBackCMD());
            DpmDevice.Start();
        }

        void DeviceStateChange(bool state)
        {
            if (state)
            {
                UiText("LabDeviceState", "已连接");
                UpdateAdjState = true;
                // Each connection requests the device parameters again through the read-back
                // command.
                SendReadBackCMD();
            }
            else
            {
                // A disconnect only clears this flag and updates the label; no read-back is sent.
                SendConfigDataEn = false;
                UiText("LabDeviceState", "未连接");
            }
            if (FormCMD_Tool != null && !FormCMD_Tool.IsDisposed)
            {
                // BeginInvoke posts the call to the UI thread and returns without waiting for it.
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    FormCMD_Tool.DeviceStateConect(state);
                }));
            }
        }

        /// <summary>
        /// 回读请求:只有协议头,不带参数
        /// </summary>
        byte[] ReadBackCMD()
        {
            ProtocolHeaderStu head = new ProtocolHeaderStu();
            head.Header = 0x802E2E80;
            // The CRC is computed over the serialized header while Crc32 still holds its default
            // value; the header is then serialized again with the CRC filled in.
            head.Crc32 = HJ_CRC32_n.HJ_CRC32.crc32_offset(StructToBytes(head), 64, 8);
            return StructToBytes(head);
        }

        public void SendReadBackCMD()
        {
            byte[] cmd = ReadBackCMD();
            DpmDevice.SendData(cmd, cmd.Length);
        }

        void UpdateQueueValue(UInt32 data)
        {
            // Invoke runs UpdateChart on the UI thread and waits for it to finish, since
            // UpdateChart touches the chart and labels.
            this.Invoke(new ChartDelegate(UpdateChart), new object[] { ChartDecodeTime, data });
        }

        /// <summary>
        /// 保留最近20次解码时间
        /// </summary>
        void UpdateChart(Chart _Chart, UInt32 data)
        {
            DecodeTimeQueue.Enqueue(data);
            // Once the queue holds more than 20 entries the oldest is dropped, so the chart shows
            // at most the latest 20.
            if (DecodeTimeQueue.Count > 20)
            {
                DecodeTimeQueue.Dequeue();
            }
            _Chart.Series[0].Points.Clear();
            UInt32 sum = 0;
            UInt32 max = 0;
            int x = 0;
            foreach (UInt32 time in DecodeTimeQueue)
            {
                _Chart.Series[0].Points.AddXY(++x, time);
                sum += time;
                max = Math.Max(max, time);
            }
            // Integer average; the queue always has at least one entry here. Times 10, 15 and 20
            // give 45/3 = 15, while 10 and 11 give 10.
            LabAveDecodeTime.Text = (sum / DecodeTimeQueue.Count).ToString();
            LabMaxDecodeTime.Text = max.ToString();
        }

        Bitmap Byte2Bitmap(byte[] data, int w, int h, PixelFormat format, byte imageType)
        {
            Bitmap bmp = new Bitmap(w, h, format);
            // Locked as 32bpp ARGB, which matches the int pixels built below.
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[w * h];
            for (int i = 0; i < pixels.Length; i++)
            {
                // Each gray byte is copied into red, green and blue with full alpha, so 0x80
                // becomes 0xFF808080; data needs at least w*h bytes.
                pixels[i] = (0xFF << 24) | (data[i] << 16) | (data[i] << 8) | data[i];
            }
            for (int y = 0; y < h; y++)
            {
                // Copied one row at a time to Scan0 + y*Stride, so any padding at the end of each
                // bitmap row is skipped.
                Marshal.Copy(pixels, y * w, bmpData.Scan0 + y * bmpData.Stride, w);
            }
            bmp.UnlockBits(bmpData);
            // The previous SaveImg is disposed before it is replaced with a clone, which keeps it
            // separate from the returned bitmap.
            SaveImg?.Dispose();
            SaveImg = (Image)bmp.Clone();
            return bmp;
        }

        protected override void WndProc(ref Message m)
        {
            // The default handling runs first; its result is overridden only for points near the
            // edges while the window is in the Normal state.
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST && WindowState == FormWindowState.Normal)
            {
                // LParam packs the screen x in its low 16 bits and y in its high 16; the short
                // casts keep negative coordinates on monitors left of or above the primary one.
                Point pos = PointToClient(new Point((short)((int)m.LParam & 0xFFFF), (short)((int)m.LParam >> 16)));
                bool left = pos.X < BorderWidth;
                bool right = pos.X >= ClientSize.Width - BorderWidth;
                bool top = pos.Y < BorderWidth;
                bool bottom = pos.Y >= ClientSize.Height - BorderWidth;
                // Corners are tested before single edges, so a point at (2, 2) gives HTTOPLEFT
                // rather than HTLEFT or HTTOP.
                if (top && left) m.Result = (IntPtr)HTTOPLEFT;
                else if (top && right) m.Result = (IntPtr)HTTOPRIGHT;
                else if (bottom && left) m.Result = (IntPtr)HTBOTTOMLEFT;
                else if (bottom && right) m.Result = (IntPtr)HTBOTTOMRIGHT;
                else if (left) m.Result = (IntPtr)HTLEFT;
                else if (right) m.Result = (IntPtr)HTRIGHT;
                else if (top) m.Result = (IntPtr)HTTOP;
                else if (bottom) m.Result = (IntPtr)HTBOTTOM;
            }
            else if (m.Msg == WM_DEVICECHANGE && m.LParam != IntPtr.Zero
                && ((int)m.WParam == DBT_DEVICEARRIVAL || (int)m.WParam == DBT_DEVICEREMOVECOMPLETE))
            {
                // LParam was checked to be non-zero above, before it is read as a port broadcast
                // structure.
                DEV_BROADCAST_PORT_Fixed port = (DEV_BROADCAST_PORT_Fixed)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_PORT_Fixed));
                if (port.dbcp_devicetype == DBT_DEVTYP_PORT && DpmDevice != null)
                {
                    try
                    {
                        // If the count is already at its maximum, Release throws
                        // SemaphoreFullException; it is caught and ignored so a repeated device
                        // event does not fail.
                        DpmDevice.SemConnect.Release();
                    }
                    catch (SemaphoreFullException)
                    {
                    }
                }
            }
        }
    }
}
