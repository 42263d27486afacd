/*
 * Keeps one link to a device, over USB HID or a serial port, which a background thread finds and
 * then reads. ConnectProc loops: while nothing is linked it runs SeekDevice under SeekLock, which
 * probes candidates and installs the first that answers through InstallLink. While linked it stays
 * in ReadProc, passing each read to the DataReceive callback until the link fails or is detached.
 * Other threads steer the search with the ChangConnectTo methods, detach with CloseDevice or
 * DestroyDevice, and write with SendData. They all meet on fields guarded by LinkLock, where
 * SeekCount lets a changed search cancel an older one still probing.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using HidSharp;

namespace HJ_AutoConectDevice
{
    /// <summary>
    /// Called on the connect thread with a fresh array and its length; DataReceived swallows any
    /// exception it throws.
    /// </summary>
    public delegate void DataReceive(byte[] dat, int len);
    /// <summary>
    /// Called with true after a link is installed and false after one is detached, from the connect
    /// thread or from whichever thread called CloseDevice, DestroyDevice or a ChangConnectTo
    /// method.
    /// </summary>
    public delegate void StateChange(bool connected);

    /// <summary>
    /// 自动查找并连接设备(USB免驱/虚拟串口/RS232), 连接后在连接线程中读数据交给DataReceive.
    /// 未指定连接方式时每轮先找USB免驱设备, 再找虚拟串口; ChangConnectTo*后只找指定方式.
    /// </summary>
    public class AutoConectDevice
    {
        /// <summary>
        /// NONE is only used as LinkType, meaning no link; AUTO is only used as SeekType, meaning
        /// HID first, then every serial port.
        /// </summary>
        enum ConnectType { NONE, AUTO, USB_HID, USB_COM, RS232 }

        /// <summary>
        /// ProbePort accepts a port only when this four-byte sequence appears in what it reads
        /// back.
        /// </summary>
        static readonly byte[] DataHeaderFlag = { 0x80, 0x2E, 0x2E, 0x80 };
        const int COM_BAUD = 115200;
        /// <summary>
        /// Milliseconds per serial or HID read, so ReadProc wakes at least this often and notices
        /// when its link was detached.
        /// </summary>
        const int READ_TIMEOUT = 200;
        /// <summary>
        /// Milliseconds each port gets to answer in ProbePort, so an AUTO round over several silent
        /// ports takes about a second per port.
        /// </summary>
        const int PROBE_TIME = 1000;

        /// <summary>
        /// 释放后连接线程立即重新查找设备
        /// </summary>
        public Semaphore SemConnect = new Semaphore(0, int.MaxValue);

        DataReceive OnDataReceive;
        StateChange OnStateChange;
        /// <summary>
        /// Written to every probed port; the answer must contain DataHeaderFlag.
        /// </summary>
        byte[] ReadBackCMD;

        Thread ConnectThread;
        volatile bool IsRun = false;
        /// <summary>
        /// LinkLock guards LinkType, HidDev, ComPort, FirstData, ReadingLink, SeekType, SeekCount
        /// and the RS232 settings. SendLock keeps writes from different threads from interleaving.
        /// SeekLock keeps the connect thread and ChangConnectToRS232 from probing ports at the same
        /// time.
        /// </summary>
        readonly object LinkLock = new object();
        readonly object SendLock = new object();
        readonly object SeekLock = new object();

        ConnectType SeekType = ConnectType.AUTO;
        volatile ConnectType LinkType = ConnectType.NONE;
        /// <summary>
        /// Generation number bumped on every change of search; a search snapshots it, and
        /// InstallLink refuses the result once it has moved on.
        /// </summary>
        int SeekCount = 0;
        volatile HidStream HidDev = null;
        volatile SerialPort ComPort = null;
        /// <summary>
        /// The handle ReadProc is reading right now, or null; TakeLink leaves closing that handle
        /// to the reader.
        /// </summary>
        volatile object ReadingLink = null;
        /// <summary>
        /// Probe answer handed from InstallLink to ReadProc, which delivers it first and clears it.
        /// </summary>
        byte[] FirstData = null;
        string RS232Port;
        int RS232Baud;

        public AutoConectDevice(DataReceive onData, StateChange onState, byte[] readBackCMD)
        {
            OnDataReceive = onData;
            OnStateChange = onState;
            ReadBackCMD = readBackCMD;
        }

        public void Start()
        {
            // Only one connect thread is ever created; after DestroyDevice a second Start does
            // nothing because ConnectThread stays set.
            if (ConnectThread != null)
            {
                return;
            }
            IsRun = true;
            ConnectThread = new Thread(ConnectProc);
            ConnectThread.IsBackground = true;
            ConnectThread.Start();
        }

        public bool IsConnect()
        {
            return LinkType != ConnectType.NONE;
        }

        public bool IsHIDConnected()
        {
            return LinkType == ConnectType.USB_HID;
        }

        public bool IsRS232Connected()
        {
            return LinkType == ConnectType.RS232;
        }

        public void SendData(byte[] data, int len)
        {
            SendData(data, 0, len);
        }

        public void SendData(byte[] data, int offset, int len)
        {
            HidStream hid;
            SerialPort com;
            lock (LinkLock)
            {
                // Handles are copied under the lock and used outside it, so a link dropped
                // meanwhile surfaces as an exception on the closed handle, swallowed below.
                hid = HidDev;
                com = ComPort;
            }
            try
            {
                lock (SendLock)
                {
                    if (com != null)
                    {
                        com.Write(data, offset, len);
                    }
                    else if (hid != null)
                    {
                        //按输出报告长度分包, 第一个字节为报告ID, 不足补0
                        int reportLen = hid.Device.GetMaxOutputReportLength();
                        // Each report carries reportLen - 1 payload bytes after a zero report ID.
                        // Example: reportLen 65 and len 100 give two reports, bytes 0..63 then
                        // bytes 64..99 plus 28 zero bytes. With reportLen 0 or 1 nothing is sent.
                        for (int pos = 0; reportLen > 1 && pos < len; pos += reportLen - 1)
                        {
                            byte[] report = new byte[reportLen];
                            Array.Copy(data, offset + pos, report, 1, Math.Min(reportLen - 1, len - pos));
                            hid.Write(report);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 断开当前连接, 连接线程会重新查找设备
        /// </summary>
        public void CloseDevice()
        {
            DropLink(null);
        }

        /// <summary>
        /// 退出时调用, 停止连接线程
        /// </summary>
        public void DestroyDevice()
        {
            // IsRun is cleared before dropping so InstallLink refuses any search still running;
            // the release wakes a waiting connect thread so its loop ends.
            IsRun = false;
            DropLink(null);
            try
            {
                SemConnect.Release();
            }
            catch (Exception)
            {
            }
        }

        public void ChangConnectToUSB_HID()
        {
            ChangSeekType(ConnectType.USB_HID);
        }

        public void ChangConnectToUSB_COM()
        {
            ChangSeekType(ConnectType.USB_COM);
        }

        /// <summary>
        /// 以调试波特率打开串口并发送回读命令, 设备应答则作为当前连接
        /// </summary>
        public bool ChangConnectToRS232(string port, int deviceBaud, int debugBaud)
        {
            bool dropped = false;
            bool linked = false;
            byte[] answer = null;
            lock (SeekLock)
            {
                //当前连接占用该串口时先断开
                SerialPort cur = ComPort;
                // The port can't be reopened while the current link holds it, so that link is
                // detached first; the reader closes it, hence the wait of up to 100 × 10 ms for
                // ReadingLink to let go.
                if (cur != null && cur.PortName == port)
                {
                    dropped = TakeLink(cur);
                    for (int i = 0; i < 100 && ReadingLink == cur; i++)
                    {
                        Thread.Sleep(10);
                    }
                }
                // Probed at debugBaud, which is also stored as the baud for later RS232 searches.
                SerialPort com = ProbePort(port, debugBaud, out answer);
                if (com != null)
                {
                    int count;
                    lock (LinkLock)
                    {
                        SeekType = ConnectType.RS232;
                        RS232Port = port;
                        RS232Baud = debugBaud;
                        // This count goes to InstallLink below, so the link installs only if no
                        // other change of search arrives in between.
                        count = ++SeekCount;
                    }
                    // Any link installed since the check above is detached too, so InstallLink
                    // finds LinkType NONE.
                    dropped |= TakeLink(null);
                    linked = InstallLink(ConnectType.RS232, null, com, answer, count);
                    if (!linked)
                    {
                        CloseLink(null, com);
                    }
                }
            }
            // Callbacks run only after SeekLock is released.
            if (dropped)
            {
                StateChanged(false);
            }
            if (linked)
            {
                StateChanged(true);
                // Wakes the connect thread from its wait so it starts ReadProc on the new link at
                // once.
                SemConnect.Release();
            }
            return linked;
        }

        void ChangSeekType(ConnectType type)
        {
            lock (LinkLock)
            {
                SeekType = type;
                SeekCount++;
            }
            // Detaching sends the connect thread back to SeekDevice with the new type; the release
            // cuts short its wait of up to one second.
            DropLink(null);
            SemConnect.Release();
        }

        void ConnectProc()
        {
            while (IsRun)
            {
                // After ReadProc returns, the loop comes back here and searches at once without
                // waiting.
                if (!IsConnect())
                {
                    bool linked;
                    lock (SeekLock)
                    {
                        linked = SeekDevice();
                    }
                    if (linked)
                    {
                        StateChanged(true);
                    }
                }
                if (IsConnect())
                {
                    ReadProc();
                    continue;
                }
                // Nothing found: retry after a second, or sooner when SemConnect is released.
                SemConnect.WaitOne(1000);
            }
        }

        bool SeekDevice()
        {
            ConnectType type;
            int count;
            string port;
            int baud;
            lock (LinkLock)
            {
                // ChangConnectToRS232 may have installed a link while this thread waited for
                // SeekLock; then there is nothing to seek.
                if (LinkType != ConnectType.NONE)
                {
                    return false;
                }
                type = SeekType;
                count = SeekCount;
                port = RS232Port;
                baud = RS232Baud;
            }
            // A HID device found in AUTO ends the round; otherwise every serial port name is
            // probed at COM_BAUD in the order GetPortNames returns.
            if ((type == ConnectType.AUTO || type == ConnectType.USB_HID) && SeekHID(count))
            {
                return true;
            }
            if (type == ConnectType.AUTO || type == ConnectType.USB_COM)
            {
                foreach (string name in SerialPort.GetPortNames())
                {
                    if (SeekCOM(ConnectType.USB_COM, name, COM_BAUD, count))
                    {
                        return true;
                    }
                }
            }
            if (type == ConnectType.RS232)
            {
                // RS232 probes only the port and baud stored by ChangConnectToRS232.
                return SeekCOM(ConnectType.RS232, port, baud, count);
            }
            return false;
        }

        bool SeekHID(int count)
        {
            try
            {
                foreach (HidDevice dev in DeviceList.Local.GetHidDevices())
                {
                    string name = null;
                    try
                    {
                        name = dev.GetProductName();
                    }
                    catch (Exception)
                    {
                    }
                    // Devices whose product name can't be read or lacks "DPM" are skipped.
                    if (name == null || !name.Contains("DPM"))
                    {
                        continue;
                    }
                    HidStream hid;
                    if (!dev.TryOpen(out hid))
                    {
                        continue;
                    }
                    hid.ReadTimeout = READ_TIMEOUT;
                    if (InstallLink(ConnectType.USB_HID, hid, null, null, count))
                    {
                        return true;
                    }
                    // A device that opened but was refused by InstallLink ends the HID search for
                    // this round.
                    CloseLink(hid, null);
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        bool SeekCOM(ConnectType type, string port, int baud, int count)
        {
            byte[] answer;
            SerialPort com = ProbePort(port, baud, out answer);
            if (com == null)
            {
                return false;
            }
            if (InstallLink(type, null, com, answer, count))
            {
                return true;
            }
            CloseLink(null, com);
            return false;
        }

        /// <summary>
        /// 打开串口发送回读命令, 限定时间内读到数据头则返回打开的串口
        /// </summary>
        SerialPort ProbePort(string port, int baud, out byte[] answer)
        {
            answer = null;
            SerialPort com = null;
            try
            {
                com = new SerialPort(port, baud, Parity.None, 8, StopBits.One);
                com.ReadTimeout = READ_TIMEOUT;
                com.WriteTimeout = 500;
                com.Open();
                // Stale input is discarded so only bytes that arrive after the command are
                // examined.
                com.DiscardInBuffer();
                com.Write(ReadBackCMD, 0, ReadBackCMD.Length);

                byte[] buf = new byte[64 * 1024];
                DateTime endTime = DateTime.Now.AddMilliseconds(PROBE_TIME);
                while (DateTime.Now < endTime)
                {
                    int len = 0;
                    try
                    {
                        len = com.Read(buf, 0, buf.Length);
                    }
                    catch (TimeoutException)
                    {
                    }
                    //设备可能正在发送图像流, 从读到的数据头开始交出
                    for (int i = 0; i + 4 <= len; i++)
                    {
                        if (buf[i] == DataHeaderFlag[0] && buf[i + 1] == DataHeaderFlag[1]
                            && buf[i + 2] == DataHeaderFlag[2] && buf[i + 3] == DataHeaderFlag[3])
                        {
                            // The answer is the rest of this read from the header on. Example: a
                            // 10-byte read with the header at index 3 gives a 7-byte answer.
                            answer = new byte[len - i];
                            Array.Copy(buf, i, answer, 0, answer.Length);
                            return com;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Every failure, including running out of time, closes the port before returning null.
            CloseLink(null, com);
            return null;
        }

        /// <summary>
        /// 设为当前连接, firstData(探测时收到的应答)由读线程先交给DataReceive
        /// </summary>
        bool InstallLink(ConnectType type, HidStream hid, SerialPort com, byte[] firstData, int count)
        {
            lock (LinkLock)
            {
                // Refused after DestroyDevice, after a change of search since count was taken, or
                // while a link exists; the caller then closes its handle.
                if (!IsRun || count != SeekCount || LinkType != ConnectType.NONE)
                {
                    return false;
                }
                LinkType = type;
                HidDev = hid;
                ComPort = com;
                FirstData = firstData;
            }
            return true;
        }

        /// <summary>
        /// 读当前连接直到出错或连接被断开
        /// </summary>
        void ReadProc()
        {
            HidStream hid;
            SerialPort com;
            byte[] firstData;
            lock (LinkLock)
            {
                hid = HidDev;
                com = ComPort;
                firstData = FirstData;
                FirstData = null;
                ReadingLink = (object)hid ?? com;
            }
            if (ReadingLink == null)
            {
                return;
            }
            // The probe answer goes out before anything read here, so byte order is kept.
            DataReceived(firstData);
            int zeroCount = 0;
            try
            {
                // A HID read returns one input report, so the buffer is the report length; serial
                // reads take up to 64 KiB.
                byte[] buf = new byte[hid != null ? hid.Device.GetMaxInputReportLength() : 64 * 1024];
                // Ends on destroy, after three empty reads in a row, or once TakeLink has replaced
                // this link's handles.
                while (IsRun && zeroCount < 3 && hid == HidDev && com == ComPort)
                {
                    int len;
                    try
                    {
                        len = (hid != null) ? hid.Read(buf, 0, buf.Length) : com.Read(buf, 0, buf.Length);
                    }
                    catch (TimeoutException)
                    {
                        //串口设备文件已不存在(拔出)
                        if (com != null && com.PortName.StartsWith("/dev/") && !File.Exists(com.PortName))
                        {
                            break;
                        }
                        // A timeout on a port that still exists only means no data yet.
                        continue;
                    }
                    if (len <= 0)
                    {
                        zeroCount++;
                        continue;
                    }
                    zeroCount = 0;
                    //HID去掉报告ID
                    int start = (hid != null) ? 1 : 0;
                    // Data read after the link was detached is dropped.
                    if (len > start && hid == HidDev && com == ComPort)
                    {
                        byte[] dat = new byte[len - start];
                        Array.Copy(buf, start, dat, 0, dat.Length);
                        DataReceived(dat);
                    }
                }
            }
            catch (Exception)
            {
            }
            // ReadingLink is cleared first so DropLink closes the handles itself if the link is
            // still current; CloseLink then closes them in any case, so the reader's handles never
            // stay open.
            lock (LinkLock)
            {
                ReadingLink = null;
            }
            DropLink((object)hid ?? com);
            CloseLink(hid, com);
        }

        void DropLink(object link)
        {
            // StateChanged(false) fires only when a link was actually detached, so repeated calls
            // report once.
            if (TakeLink(link))
            {
                StateChanged(false);
            }
        }

        /// <summary>
        /// 断开连接: link为null断开当前连接, 否则只在link仍是当前连接时断开.
        /// 正在读的连接由读线程关闭(Mono下别的线程关闭会让读线程读到新打开的串口)
        /// </summary>
        bool TakeLink(object link)
        {
            HidStream hid;
            SerialPort com;
            lock (LinkLock)
            {
                // A non-null link that no longer matches has already been detached or replaced
                // elsewhere.
                if (LinkType == ConnectType.NONE || (link != null && link != HidDev && link != ComPort))
                {
                    return false;
                }
                hid = HidDev;
                com = ComPort;
                HidDev = null;
                ComPort = null;
                LinkType = ConnectType.NONE;
                // The reader sees the cleared fields within READ_TIMEOUT and closes its handles
                // itself.
                if (ReadingLink != null && (ReadingLink == hid || ReadingLink == com))
                {
                    return true;
                }
            }
            CloseLink(hid, com);
            return true;
        }

        /// <summary>
        /// Accepts null for either handle and swallows close errors.
        /// </summary>
        static void CloseLink(HidStream hid, SerialPort com)
        {
            try
            {
                if (hid != null)
                {
                    hid.Close();
                }
                if (com != null)
                {
                    com.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        void StateChanged(bool connected)
        {
            try
            {
                // Callback exceptions are swallowed so they can't end the connect thread.
                OnStateChange(connected);
            }
            catch (Exception)
            {
            }
        }

        void DataReceived(byte[] dat)
        {
            // ReadProc passes null when there was no probe answer, as with HID links.
            if (dat == null)
            {
                return;
            }
            try
            {
                OnDataReceive(dat, dat.Length);
            }
            catch (Exception)
            {
            }
        }
    }
}
