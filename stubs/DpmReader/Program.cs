// Stand-in for the DPM barcode reader, used here because no reader can be attached to this machine.
// It shows a USB virtual COM port (a pseudo-terminal linked as /dev/ttyACM<n>), answers the tool's
// protocol with frames computed from its parameter block and the texts given on the command line
// (in debug mode a live stream of about 10 frames a second; a trigger makes the next one a read),
// and with --keyboard starts as a USB keyboard reader woken by the lock key (FIFO from the user32 stand-in).
// Run: mono DpmReader.exe [--keyboard] [text ...]   SIGUSR1 = unplug and plug in again.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace DpmReader_n
{
    static class Program
    {
        #region libc
        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, IntPtr buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);
        [DllImport("libc", SetLastError = true)] static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int act, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] static extern int mkfifo(string path, uint mode);
        [DllImport("libc", SetLastError = true)] static extern int ioctl(int fd, UIntPtr req, out int n);

        const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, F_GETFL = 3, F_SETFL = 4, EAGAIN = 11, FIONREAD = 0x541B;
        const short POLLIN = 1, POLLOUT = 4, POLLHUP = 0x10;
        #endregion

        static readonly byte[] HeaderFlag = { 0x80, 0x2E, 0x2E, 0x80 };
        static readonly byte[] EndFlag = { 0x2E, 0x80, 0x80, 0x2E };
        static readonly byte[] TypeEnableBytes = { 0x2E, 0x33, 0x36, 0x39, 0x3C, 0x3F, 0x40, 0x43, 0x46, 0x49, 0x4C, 0x54, 0x55, 0x5B, 0x5F };
        static readonly byte[] DefaultTypesOn = { 0x2E, 0x33, 0x36, 0x3F, 0x40, 0x54, 0x55 };
        static readonly int[] EanLeft = { 0x0D, 0x19, 0x13, 0x3D, 0x23, 0x31, 0x2F, 0x3B, 0x37, 0x0B };
        const int EAN13 = 0, EAN8 = 1, DM = 18;

        static readonly object gate = new object();
        static byte[] factory = new byte[256], saved, user, block;
        static readonly List<string> texts = new List<string>();
        static int nextText;
        static readonly Dictionary<int, byte> sensorRegs = new Dictionary<int, byte>();
        static int master = -1;
        static string link, ptyPath;
        static bool debugMode, rawImage;
        static volatile bool restartWanted, readWanted;
        static int template;
        static uint frameCount, deviceId;
        static string fifoPath;

        static int Main(string[] args)
        {
            bool keyboard = false;
            foreach (string a in args)
            {
                if (a == "--keyboard") keyboard = true;
                else texts.Add(a);
            }
            FactoryValues(keyboard);
            saved = (byte[])factory.Clone();
            user = (byte[])factory.Clone();
            block = (byte[])saved.Clone();
            // The device id hashes block bytes 0xE0 and 0xE2 together with this process's id, so
            // each start reports a new id, whereas a reader's own id does not depend on a host
            // process.
            byte[] idText = Encoding.ASCII.GetBytes("DPM-" + block[0xE0] + "." + block[0xE2] + "-" + Process.GetCurrentProcess().Id);
            deviceId = Crc32(idText, 0, idText.Length);
            Log("reader started, device id " + deviceId.ToString("X8") + ", texts: " + (texts.Count == 0 ? "(none, every read fails)" : string.Join(" | ", texts)));

            AppDomain.CurrentDomain.ProcessExit += (s, e) => Cleanup();
            AppDomain.CurrentDomain.UnhandledException += (s, e) => { Log("error: " + e.ExceptionObject); Cleanup(); };
            lock (gate) { RemoveStaleLinks(); PowerOn(); }
            StartThread(KeyboardLoop);
            StartThread(ReadLoop);
            StartThread(AutoTriggerLoop);
            StartThread(StreamLoop);

            UnixSignal[] signals = { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGUSR1) };
            while (true)
            {
                int i = UnixSignal.WaitAny(signals);
                if (i == 2)
                {
                    Log("SIGUSR1: unplugged and plugged in again");
                    restartWanted = true;
                    continue;
                }
                break;
            }
            Cleanup();
            Log("reader stopped");
            return 0;
        }

        static void StartThread(ThreadStart run)
        {
            new Thread(run) { IsBackground = true }.Start();
        }

        static void Log(string s)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + s);
        }

        static void FactoryValues(bool keyboard)
        {
            byte[] b = factory;
            b[0x00] = 0x14;                 // external trigger, white light normal (bits2-3 = 1), aim light normal (bits4-5 = 1)
            b[0x04] = 128;                  // white light PWM
            b[0x05] = 10;                   // auto interval 10 x 100 ms
            b[0x06] = 10;                   // trigger hold 1000 ms
            b[0x11] = 100;                  // exposure
            b[0x15] = 10;                   // extra LED
            b[0x1F] = 2;                    // 376x240
            b[0x2A] = 0x80; b[0x2B] = 0x04; // 1152 x 100 = 115200 baud
            foreach (byte i in TypeEnableBytes) b[i] = 1;
            b[0xC4] = 0; b[0xC5] = 0; b[0xC6] = 94; b[0xC7] = 60;
            b[0xC8] = 32;                   // gain
            b[0xCA] = 0x01;                 // 752-wide sensor (ROI panel ratio 2)
            b[0xCC] = (byte)(keyboard ? 0x10 : 0x01); // USB HID keyboard, or virtual COM with debug mode on
            b[0xD4] = 0; b[0xD5] = 0; b[0xD6] = 94; b[0xD7] = 60;
            b[0xDB] = 5;
            b[0xDC] = 70; b[0xDD] = 40; b[0xDE] = 180; b[0xDF] = 240;
            b[0xE0] = 3; b[0xE2] = 34;
            b[0xF1] = b[0xF2] = b[0xF3] = 32;
            b[0xF4] = b[0xF5] = b[0xF6] = 100;
            b[0xF7] = b[0xF8] = b[0xF9] = 128;
            b[0xFA] = b[0xFB] = b[0xFC] = 10;
        }

        #region port
        static void PowerOn()
        {
            debugMode = (block[0xCC] & 0x01) != 0;
            rawImage = false;
            int face = block[0xCC] & 0x30;
            if (face == 0x10)
            {
                Log("USB HID mode: no serial port (HID can't be shown here); the lock key brings debug mode back");
                return;
            }
            // RS232 mode gets the same /dev/ttyACM pty link as USB virtual COM, and the baud
            // setting in bytes 0x2A-0x2B is never applied, whereas a real RS232 reader is reached
            // through a serial port at that rate.
            LinkPort();
            Log((face == 0x20 ? "RS232" : "USB virtual COM") + ", " + (debugMode ? "debug mode" : "normal mode (protocol packets ignored, setting commands answered)"));
        }

        static void LinkPort()
        {
            int fd = posix_openpt(O_RDWR | O_NOCTTY);
            if (fd < 0 || grantpt(fd) != 0 || unlockpt(fd) != 0)
            {
                Log("cannot open a pseudo-terminal (errno " + Marshal.GetLastWin32Error() + ")");
                return;
            }
            ptyPath = Marshal.PtrToStringAnsi(ptsname(fd));
            int slave = open(ptyPath, O_RDWR | O_NOCTTY);
            byte[] tio = new byte[128];
            if (slave >= 0 && tcgetattr(slave, tio) == 0)
            {
                cfmakeraw(tio);
                tcsetattr(slave, 0, tio);
            }
            if (slave >= 0) close(slave);
            fcntl(fd, F_SETFL, fcntl(fd, F_GETFL, 0) | O_NONBLOCK);
            for (int n = 0; n < 64; n++)
            {
                if (symlink(ptyPath, "/dev/ttyACM" + n) == 0)
                {
                    link = "/dev/ttyACM" + n;
                    break;
                }
            }
            if (link == null)
            {
                Log("no free /dev/ttyACM<n> for " + ptyPath + " (errno " + Marshal.GetLastWin32Error() + ")");
                close(fd);
                return;
            }
            master = fd;
            Log("port linked: " + link + " -> " + ptyPath);
        }

        static void DropPort()
        {
            if (link != null)
            {
                unlink(link);
                Log("port removed: " + link);
                link = null;
            }
            if (master >= 0)
            {
                close(master);
                master = -1;
            }
        }

        static void RemoveStaleLinks()
        {
            for (int n = 0; n < 64; n++)
            {
                var l = new UnixSymbolicLinkInfo("/dev/ttyACM" + n);
                if (l.Exists && l.IsSymbolicLink && l.ContentsPath.StartsWith("/dev/pts/") && !System.IO.File.Exists(l.ContentsPath))
                {
                    unlink(l.FullName);
                    Log("stale link removed: " + l.FullName);
                }
            }
        }

        static void Cleanup()
        {
            lock (gate)
            {
                DropPort();
            }
        }

        static void Restart()
        {
            Thread.Sleep(300);
            lock (gate)
            {
                Log("restarting: port goes away for 1.5 s");
                DropPort();
            }
            Thread.Sleep(1500);
            lock (gate)
            {
                block = (byte[])saved.Clone();
                PowerOn();
            }
        }

        // One message per write() burst, then a pause, so each one starts and ends a chunk on the tool side.
        // Nothing is sent while no one has the port open.
        static bool Send(byte[] msg)
        {
            lock (gate)
            {
                if (!ToolOpen()) return false;
                PollFd[] p = { new PollFd { fd = master, events = POLLOUT } };
                GCHandle h = GCHandle.Alloc(msg, GCHandleType.Pinned);
                int off = 0;
                DateTime deadline = DateTime.Now.AddSeconds(3);
                try
                {
                    while (off < msg.Length && DateTime.Now < deadline)
                    {
                        long n = (long)write(master, h.AddrOfPinnedObject() + off, (UIntPtr)(msg.Length - off));
                        if (n > 0) off += (int)n;
                        else if (n < 0 && Marshal.GetLastWin32Error() != EAGAIN) break;
                        else poll(p, (UIntPtr)1, 100);
                    }
                }
                finally { h.Free(); }
                WaitDrained();
                Thread.Sleep(10);
                if (off < msg.Length) Log("send stopped after " + off + " of " + msg.Length + " bytes (tool not reading)");
                return off == msg.Length;
            }
        }
        static bool ToolOpen()
        {
            PollFd[] p = { new PollFd { fd = master, events = POLLOUT } };
            return master >= 0 && poll(p, (UIntPtr)1, 0) >= 0 && (p[0].revents & POLLHUP) == 0;
        }

        // Waits (up to 1 s) until the tool has read all of the message, so the next one starts a new chunk.
        static void WaitDrained()
        {
            int s = open(ptyPath, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (s < 0) return;
            int n;
            for (int i = 0; i < 100 && ioctl(s, (UIntPtr)FIONREAD, out n) == 0 && n > 0; i++) Thread.Sleep(10);
            close(s);
        }
        #endregion

        #region input
        static void ReadLoop()
        {
            var pending = new List<byte>();
            byte[] buf = new byte[4096];
            DateTime last = DateTime.Now;
            while (true)
            {
                if (restartWanted)
                {
                    restartWanted = false;
                    pending.Clear();
                    Restart();
                }
                int fd;
                lock (gate) fd = master;
                if (fd < 0) { Thread.Sleep(50); continue; }
                PollFd[] p = { new PollFd { fd = fd, events = POLLIN } };
                if (poll(p, (UIntPtr)1, 100) <= 0 || (p[0].revents & POLLIN) == 0)
                {
                    if ((p[0].revents & POLLHUP) != 0) Thread.Sleep(50);
                    if (pending.Count > 0 && (DateTime.Now - last).TotalMilliseconds > 1000)
                    {
                        Log("incomplete message dropped (" + pending.Count + " bytes)");
                        pending.Clear();
                    }
                    continue;
                }
                long n = (long)read(fd, buf, (UIntPtr)buf.Length);
                if (n <= 0) { Thread.Sleep(50); continue; }
                last = DateTime.Now;
                for (int i = 0; i < n; i++) pending.Add(buf[i]);
                int dropped = 0;
                while (pending.Count > 0 && !restartWanted)
                {
                    int used = Handle(pending);
                    if (used == 0) break;
                    if (used < 0) { dropped++; used = 1; }
                    pending.RemoveRange(0, used);
                }
                if (dropped > 0) Log(dropped + " unknown byte(s) dropped");
            }
        }

        static bool StartsWith(List<byte> b, byte[] prefix, out bool partial)
        {
            int n = Math.Min(b.Count, prefix.Length);
            for (int i = 0; i < n; i++)
                if (b[i] != prefix[i]) { partial = false; return false; }
            partial = b.Count < prefix.Length;
            return true;
        }

        // Bytes used by the message at the start of b; 0 = wait for more, -1 = not a message start.
        static int Handle(List<byte> b)
        {
            bool partial;
            if (StartsWith(b, HeaderFlag, out partial))
            {
                if (partial || b.Count < 64) return 0;
                bool withBlock = (ReadU32(b, 24) & 1) != 0;
                int len = withBlock ? 320 : 64;
                if (b.Count < len) return 0;
                byte[] msg = b.GetRange(0, len).ToArray();
                Packet(msg, withBlock);
                return len;
            }
            if (StartsWith(b, new byte[] { 0x7E, 0x00 }, out partial))
            {
                if (partial || b.Count < 4) return 0;
                int len = 6 + b[3] + 2;
                if (b.Count < len) return 0;
                Setting(b.GetRange(0, len).ToArray());
                return len;
            }
            if (StartsWith(b, Encoding.ASCII.GetBytes("232CMD"), out partial))
            {
                if (b.Count < 7) return 0;
                char c = (char)b[6];
                if (c == 'I') RawMode(true);
                else if (c == '9') RawMode(false);
                else if (c == '0') lock (gate) { debugMode = false; block[0xCC] &= 0xFE; Log("232CMD0: left debug mode"); }
                return 7;
            }
            if (StartsWith(b, EndFlag, out partial))
            {
                if (b.Count < 8) return 0;
                string s = Encoding.ASCII.GetString(b.GetRange(4, 4).ToArray());
                if (s == "Graw") RawMode(true);
                else if (s == "Next") RawMode(false);
                return 8;
            }
            if (b[0] == 'W' || b[0] == 'R')
            {
                int len = b[0] == 'W' ? 7 : 5;
                if (b.Count < len) return 0;
                Register(Encoding.ASCII.GetString(b.GetRange(0, len).ToArray()));
                return len;
            }
            return -1;
        }

        static void Packet(byte[] msg, bool withBlock)
        {
            uint action = ReadU32(msg, 32);
            lock (gate)
            {
                if (!debugMode)
                {
                    Log("normal mode: protocol packet ignored");
                    return;
                }
                if (ReadU32(msg, 4) != Crc32(msg, 8, 64))
                {
                    Log("packet with bad header CRC ignored");
                    return;
                }
                if (!withBlock)
                {
                    SendFrame(0, false, "read-back");
                    return;
                }
                if (ReadU32(msg, 28) != Crc32(msg, 64, 320))
                {
                    Log("parameter packet with bad block CRC ignored");
                    return;
                }
                Array.Copy(msg, 64, block, 0, 256);
                var did = new List<string>();
                if ((action & 0x80) != 0) { block = (byte[])user.Clone(); did.Add("recovered user copy"); }
                if ((action & 0x04) != 0) { block = (byte[])factory.Clone(); did.Add("recovered factory values"); }
                if ((action & 0x800) != 0) { foreach (byte i in TypeEnableBytes) block[i] &= 0xFE; did.Add("all barcode types off"); }
                if ((action & 0x2000) != 0) { foreach (byte i in TypeEnableBytes) block[i] |= 1; did.Add("all barcode types on"); }
                if ((action & 0x1000) != 0)
                {
                    foreach (byte i in TypeEnableBytes) block[i] = (byte)((block[i] & 0xFE) | (Array.IndexOf(DefaultTypesOn, i) >= 0 ? 1 : 0));
                    did.Add("default barcode types");
                }
                if ((action & 0x01) != 0) { saved = (byte[])block.Clone(); did.Add("saved"); }
                if ((action & 0x08) != 0) { user = (byte[])block.Clone(); did.Add("saved to user copy"); }
                if ((action & 0x400) != 0)
                {
                    saved[0xCC] = (byte)((saved[0xCC] & 0xCF) | (block[0xCC] & 0x30));
                    int face = block[0xCC] & 0x30;
                    did.Add("interface -> " + (face == 0x10 ? "USB HID" : face == 0x20 ? "RS232" : "USB virtual COM") + " (after restart)");
                }
                if ((action & 0x02) != 0) did.Add("restart");
                Log("parameter packet applied, action 0x" + action.ToString("X") + (did.Count > 0 ? ": " + string.Join(", ", did) : ""));
                SendFrame(action, false, "new block");
                if ((action & 0x02) != 0) restartWanted = true;
            }
        }

        static void Setting(byte[] msg)
        {
            int len = msg[3];
            ushort crc = Crc16(msg, 2, 6 + len);
            if (msg[6 + len] != (byte)(crc >> 8) || msg[7 + len] != (byte)crc)
            {
                Log("setting command with bad CRC ignored");
                return;
            }
            byte type = msg[2];
            int addr = (msg[4] << 8) | msg[5];
            byte[] reply = new byte[4 + len + 2];
            reply[0] = 0x02; reply[3] = 0x01;
            Array.Copy(msg, 6, reply, 4, len);
            ushort rc = Crc16(reply, 2, 4 + len);
            reply[4 + len] = (byte)(rc >> 8);
            reply[5 + len] = (byte)rc;
            bool trigger = addr == 0x0002 && len == 1 && msg[6] == 0x01;
            lock (gate)
            {
                if (trigger) Log("trigger command");
                else if (type == 0x08 || type == 0x09)
                {
                    for (int i = 0; i < len && addr + i < 256; i++)
                    {
                        block[addr + i] = msg[6 + i];
                        if (type == 0x09) saved[addr + i] = msg[6 + i];
                    }
                    Log("setting command: " + len + " byte(s) at 0x" + addr.ToString("X2") + (type == 0x09 ? " written and saved" : " written"));
                }
                else Log("setting command type 0x" + type.ToString("X2") + " not known, answered only");
                Send(reply);
                if (trigger) readWanted = debugMode;
            }
        }

        static void RawMode(bool on)
        {
            lock (gate)
            {
                if (!debugMode) return;
                rawImage = on;
                Log(on ? "raw-image frames (752x480)" : "normal frames again");
                if (on) SendFrame(0, false, "raw image");
            }
        }

        static void Register(string cmd)
        {
            int addr, val = 0;
            bool ok = int.TryParse(cmd.Substring(1, 4), System.Globalization.NumberStyles.HexNumber, null, out addr)
                && (cmd[0] == 'R' || int.TryParse(cmd.Substring(5, 2), System.Globalization.NumberStyles.HexNumber, null, out val));
            lock (gate)
            {
                if (!ok || !debugMode) { Log("register command ignored: " + cmd); return; }
                if (cmd[0] == 'W') sensorRegs[addr] = (byte)val;
                byte v;
                // A register that was never written reads back a value taken from a CRC of its
                // address, not from a sensor.
                if (!sensorRegs.TryGetValue(addr, out v)) v = (byte)(Crc32(new[] { (byte)(addr >> 8), (byte)addr }, 0, 2) & 0xFF);
                string text = "Debug " + cmd[0] + " " + addr.ToString("X4") + "=" + v.ToString("X2") + "\r\n";
                Send(Encoding.ASCII.GetBytes(text));
                Log("register " + text.TrimEnd());
            }
        }

        static void KeyboardLoop()
        {
            fifoPath = Environment.GetEnvironmentVariable("DPM_KEYBOARD");
            if (string.IsNullOrEmpty(fifoPath)) fifoPath = "/tmp/dpm-keyboard";
            mkfifo(fifoPath, Convert.ToUInt32("666", 8));
            int fd = open(fifoPath, O_RDWR);
            if (fd < 0) { Log("cannot open keyboard FIFO " + fifoPath); return; }
            Log("keyboard FIFO: " + fifoPath);
            byte[] buf = new byte[256];
            var line = new StringBuilder();
            bool down = false;
            while (true)
            {
                long n = (long)read(fd, buf, (UIntPtr)buf.Length);
                if (n <= 0) { Thread.Sleep(50); continue; }
                for (int i = 0; i < n; i++)
                {
                    if (buf[i] != '\n') { line.Append((char)buf[i]); continue; }
                    string s = line.ToString().Trim();
                    line.Clear();
                    Log("key: " + s);
                    if (s == "91 down") down = true;
                    else if (s == "91 up" && down)
                    {
                        down = false;
                        LockKey();
                    }
                }
            }
        }

        static void LockKey()
        {
            lock (gate)
            {
                if (debugMode && master >= 0) { Log("lock key: already in debug mode"); return; }
                block[0xCC] = (byte)((block[0xCC] & 0xCE) | 0x01);
                saved[0xCC] = block[0xCC];
                Log("lock key: debug mode on, USB virtual COM");
                restartWanted = true;
            }
        }
        #endregion

        #region frame
        static void SendFrame(uint action, bool decode, string why)
        {
            lock (gate)
            {
                if (master < 0) return;
                bool loop = (block[0xF0] & 0x03) == 1;
                if (!loop) template = 0;
                else if (decode) template = template % 3 + 1;
                string text = texts.Count > 0 ? texts[nextText % texts.Count] : null;
                if (decode && texts.Count > 0) nextText++;
                int type = text == null ? DM : TypeOf(text);
                var sw = Stopwatch.StartNew();
                int w, h;
                int[] corners;
                byte[] img = Render(text, type, template, out w, out h, out corners);
                // A read succeeds whenever a text is queued and its type's enable bit is set. The
                // rendered image is never decoded, unlike a reader, which reports what it finds in
                // its capture.
                bool read = decode && text != null;
                if (read && (block[EnableByte(type)] & 1) == 0)
                {
                    Log("type " + TypeName(type) + " is off: read fails");
                    read = false;
                }
                byte[] code = read ? Encoding.UTF8.GetBytes(text) : new byte[0];
                // The decode time is the render time plus a formula on code length and bytes 0x11
                // and 0xC1, not a measured decode.
                uint time = !decode ? 0 : (uint)sw.ElapsedMilliseconds + (read ? (uint)(8 + code.Length * 3 + block[0x11] / 8) : (block[0xC1] > 0 ? block[0xC1] * 10u : 400u));

                int size = 64 + 256 + code.Length + img.Length + (read ? 32 : 0) + 4;
                byte[] f = new byte[size];
                Array.Copy(HeaderFlag, f, 4);
                PutU16(f, 8, code.Length);
                f[10] = (byte)(read ? type : 0);
                f[11] = 0;
                PutU16(f, 12, w);
                PutU16(f, 14, h);
                PutU32(f, 16, (uint)img.Length);
                PutU32(f, 20, time);
                PutU32(f, 24, read ? 0x0Fu : 0x05u);
                PutU32(f, 28, Crc32(block, 0, 256));
                PutU32(f, 32, action);
                PutU32(f, 36, deviceId);
                f[40] = (byte)(read ? 1 : 0);
                f[41] = (byte)template;
                int p = 64;
                Array.Copy(block, 0, f, p, 256); p += 256;
                Array.Copy(code, 0, f, p, code.Length); p += code.Length;
                Array.Copy(img, 0, f, p, img.Length); p += img.Length;
                if (read)
                {
                    for (int i = 0; i < 8; i++) PutU32(f, p + i * 4, (uint)corners[i]);
                    p += 32;
                }
                Array.Copy(EndFlag, 0, f, p, 4);
                PutU32(f, 4, Crc32(f, 8, 64));
                frameCount++;
                if (Send(f) && why != "stream")
                    Log("frame sent (" + why + "): " + w + "x" + h + ", " + f.Length + " bytes, "
                        + (read ? "barcode \"" + text + "\" " + TypeName(type) : "no barcode") + ", " + time + " ms");
                else if (why != "stream" && master >= 0) Log("frame not sent (" + why + "): port not open by the tool");
            }
        }

        static void AutoTriggerLoop()
        {
            while (true)
            {
                int ms;
                lock (gate) ms = block[5] == 0 ? 100 : block[5] * 100;
                Thread.Sleep(ms);
                lock (gate)
                {
                    if (debugMode && master >= 0 && (block[0] & 3) == 2) readWanted = true;
                }
            }
        }

        static void StreamLoop()
        {
            DateTime next = DateTime.Now;
            while (true)
            {
                next = next.AddMilliseconds(100);
                TimeSpan wait = next - DateTime.Now;
                if (wait > TimeSpan.Zero) Thread.Sleep(wait);
                else next = DateTime.Now;
                lock (gate)
                {
                    if (!debugMode || rawImage || !ToolOpen()) continue;
                    bool decode = readWanted;
                    readWanted = false;
                    SendFrame(0, decode, decode ? "read" : "stream");
                }
            }
        }

        static int TypeOf(string text)
        {
            bool digits = text.Length > 0;
            foreach (char c in text) digits &= c >= '0' && c <= '9';
            if (digits && text.Length == 13) return EAN13;
            if (digits && text.Length == 8) return EAN8;
            return DM;
        }

        static int EnableByte(int type)
        {
            return type <= 4 ? 0x2E : 0x54;
        }

        static string TypeName(int type)
        {
            return type == EAN13 ? "EAN13" : type == EAN8 ? "EAN8" : "DM";
        }

        // Modules of a code-like pattern: EAN-like bars for digits, a data-matrix-like grid otherwise.
        static bool[,] Pattern(string text, int type, out int cols, out int rows)
        {
            byte[] d = Encoding.UTF8.GetBytes(text);
            if (type == EAN13 || type == EAN8)
            {
                cols = 3 + 7 * d.Length + 5 + 3;
                rows = cols / 3;
                bool[,] bars = new bool[cols, rows];
                var bits = new List<bool> { true, false, true };
                for (int i = 0; i < d.Length; i++)
                {
                    if (i == d.Length / 2) bits.AddRange(new[] { false, true, false, true, false });
                    int v = EanLeft[d[i] - '0'];
                    if (i >= d.Length / 2) v = ~v & 0x7F;
                    for (int k = 6; k >= 0; k--) bits.Add(((v >> k) & 1) != 0);
                }
                bits.AddRange(new[] { true, false, true });
                for (int x = 0; x < cols; x++)
                    for (int y = 0; y < rows; y++) bars[x, y] = bits[x];
                return bars;
            }
            int n = 10;
            while (n < 26 && (n - 2) * (n - 2) < d.Length * 8 + 16) n += 2;
            cols = rows = n;
            bool[,] m = new bool[n, n];
            for (int y = 0; y < n; y++)
                for (int x = 0; x < n; x++)
                {
                    if (x == 0 || y == n - 1) m[x, y] = true;
                    else if (y == 0) m[x, y] = x % 2 == 0;
                    else if (x == n - 1) m[x, y] = y % 2 == 1;
                    else
                    {
                        int i = (y - 1) * (n - 2) + (x - 1);
                        int by = d.Length == 0 ? 0 : d[(i / 8) % d.Length] ^ (i / 8 / Math.Max(1, d.Length) * 0x5A);
                        m[x, y] = (((by >> (7 - i % 8)) & 1) ^ ((x * y) % 3 == 0 ? 1 : 0)) != 0;
                    }
                }
            return m;
        }

        // 8-bit grey image from the block: size, light/exposure/gain/LED (template t's slots when t > 0), ROI, mirror, inverse.
        static byte[] Render(string text, int type, int t, out int w, out int h, out int[] corners)
        {
            int k = block[0x1F] & 0x0F;
            int div = rawImage ? 1 : (k >= 1 && k <= 4 ? 1 << (k - 1) : 2);
            w = 752 / div;
            h = 480 / div;
            int exposure = t > 0 ? block[0xF3 + t] : block[0x11], gain = t > 0 ? block[0xF0 + t] : block[0xC8], led = t > 0 ? block[0xF9 + t] : block[0x15];
            int light = (block[0] & 0x0C) == 0 ? 0 : t > 0 ? block[0xF6 + t] : block[4];
            // Exposure, gain, light and LED only raise one computed background level, clamped to
            // 15-225, instead of changing a captured scene.
            int bg = Math.Max(15, Math.Min(225, 40 + exposure * gain / 48 + light / 3 + led / 4));
            int dark = bg / 4, bright = Math.Min(255, bg + 25), noise = 3 + gain / 16;

            int ax = 0, ay = 0, aw = 752, ah = 480;
            if ((block[0xD8] & 1) != 0)
            {
                // the tool adds this sensor's offsets (380, 160) to the ROI origin
                ax = Math.Max(0, Math.Min(block[0xD4] * 8 - 380, 736));
                ay = Math.Max(0, Math.Min(block[0xD5] * 8 - 160, 464));
                aw = Math.Min(block[0xD6] * 8, 752 - ax);
                ah = Math.Min(block[0xD7] * 8, 480 - ay);
                if (aw < 16 || ah < 16) { ax = ay = 0; aw = 752; ah = 480; }
            }
            int cols = 0, rows = 0, mod = 1, cx = 0, cy = 0;
            bool[,] m = text == null ? null : Pattern(text, type, out cols, out rows);
            if (m != null)
            {
                mod = Math.Min(Math.Max(div, Math.Min(aw * 6 / 10 / cols, ah * 6 / 10 / rows)), 720 / cols);
                int jitter = (int)(frameCount * 7 % 17) - 8;
                cx = Math.Max(0, Math.Min(752 - cols * mod, ax + (aw - cols * mod) / 2 + jitter));
                cy = Math.Max(0, Math.Min(480 - rows * mod, ay + (ah - rows * mod) / 2 - jitter / 2));
            }
            bool mirror = (block[9] & 1) != 0, inverse = (block[9] & 4) != 0;
            var rnd = new Random((int)frameCount);
            byte[] img = new byte[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int sx = x * div + div / 2, sy = y * div + div / 2;
                    int v = bg - Math.Abs(2 * x - w) * 20 / w - Math.Abs(2 * y - h) * 20 / h;
                    if (m != null && sx >= cx && sy >= cy && sx < cx + cols * mod && sy < cy + rows * mod)
                        v = m[(sx - cx) / mod, (sy - cy) / mod] ? dark : bright;
                    v = Math.Max(0, Math.Min(255, v + rnd.Next(-noise, noise + 1)));
                    if (inverse) v = 255 - v;
                    img[y * w + (mirror ? w - 1 - x : x)] = (byte)v;
                }
            // corners in sensor pixels: the tool divides them by the image scale
            int x0 = cx, y0 = cy, x1 = cx + cols * mod - 1, y1 = cy + rows * mod - 1;
            if (mirror) { x0 = 751 - x0; x1 = 751 - x1; }
            corners = new[] { x0, y0, x1, y0, x1, y1, x0, y1 };
            return img;
        }
        #endregion

        #region helpers
        static uint ReadU32(IList<byte> b, int i)
        {
            return (uint)(b[i] | (b[i + 1] << 8) | (b[i + 2] << 16) | (b[i + 3] << 24));
        }

        static void PutU16(byte[] b, int i, int v)
        {
            b[i] = (byte)v; b[i + 1] = (byte)(v >> 8);
        }

        static void PutU32(byte[] b, int i, uint v)
        {
            for (int k = 0; k < 4; k++) b[i + k] = (byte)(v >> (8 * k));
        }

        // CRC-32 (zlib) of b[start, end).
        static uint Crc32(byte[] b, int start, int end)
        {
            uint c = 0xFFFFFFFF;
            for (int i = start; i < end; i++)
            {
                c ^= b[i];
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
            }
            return ~c;
        }

        // CRC-16/XMODEM of b[start, end).
        static ushort Crc16(byte[] b, int start, int end)
        {
            int c = 0;
            for (int i = start; i < end; i++)
            {
                c ^= b[i] << 8;
                for (int k = 0; k < 8; k++) c = (c & 0x8000) != 0 ? (c << 1) ^ 0x1021 : c << 1;
            }
            return (ushort)c;
        }
        #endregion
    }
}
