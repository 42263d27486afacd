/*
 * Nested types and shared statics for FormMain. They include a fixed header for device broadcast
 * messages and a 64-byte little-endian protocol header with byte-array conversions in both
 * directions. They also include a four-corner outline, UI delegate signatures, a barcode-type
 * enumeration and static fields for a saved image and an OS version check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace 合杰DPM设备配置工具Winform
{
    public partial class FormMain : Form
    {
        #region COM监测相关
        /// <summary>
        /// The three fields follow the fixed start of the Win32 DEV_BROADCAST_PORT structure. The
        /// port name that follows them in memory is not part of this struct.
        /// </summary>
        protected struct DEV_BROADCAST_PORT_Fixed
        {
            public UInt32 dbcp_size;
            public UInt32 dbcp_devicetype;
            public UInt32 dbcp_reserved;
        }
        #endregion

        #region 协议数据结构
        /// <summary>
        /// With Pack = 1, the named fields take 42 bytes and Rfu adds 22, which gives the 64 bytes
        /// both conversions use.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct ProtocolHeaderStu
        {
            public UInt32 Header;
            public UInt32 Crc32;
            public UInt16 BarCodeLen;
            public Byte BarCodeType;
            public Byte ImageType;
            public UInt16 ImageWidth;
            public UInt16 ImageHeight;
            public UInt32 ImageSize;
            public UInt32 DecodeTime;
            public UInt32 DataSwitch;
            public UInt32 ParaCrc32;
            public UInt32 ParaAction;
            public UInt32 DeviceID;
            public Byte BarCodeNum;
            public Byte ScanModeNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            byte[] Rfu;
            public void DataFormByteArray(Byte[] dat)
            {
                // A buffer of fewer than 64 bytes leaves every field unchanged.
                if (dat.Length >= 64)
                {
                    // Each field is assembled low byte first, so bytes 01 02 03 04 give
                    // 0x04030201.
                    Header = (UInt32)(dat[0] + (dat[1] << 8) + (dat[2] << 16) + (dat[3] << 24));
                    Crc32 = (UInt32)(dat[4] + (dat[5] << 8) + (dat[6] << 16) + (dat[7] << 24));
                    BarCodeLen = (UInt16)(dat[8] + (dat[9] << 8));
                    BarCodeType = dat[10];
                    ImageType = dat[11];
                    ImageWidth = (UInt16)(dat[12] + (dat[13] << 8));
                    ImageHeight = (UInt16)(dat[14] + (dat[15] << 8));
                    ImageSize = (UInt32)(dat[16] + (dat[17] << 8) + (dat[18] << 16) + (dat[19] << 24));
                    DecodeTime = (UInt32)(dat[20] + (dat[21] << 8) + (dat[22] << 16) + (dat[23] << 24));
                    DataSwitch = (UInt32)(dat[24] + (dat[25] << 8) + (dat[26] << 16) + (dat[27] << 24));
                    ParaCrc32 = (UInt32)(dat[28] + (dat[29] << 8) + (dat[30] << 16) + (dat[31] << 24));
                    ParaAction = (UInt32)(dat[32] + (dat[33] << 8) + (dat[34] << 16) + (dat[35] << 24));
                    DeviceID = (UInt32)(dat[36] + (dat[37] << 8) + (dat[38] << 16) + (dat[39] << 24));
                    BarCodeNum = dat[40];
                    ScanModeNum = dat[41];
                }
            }
            /// <summary>
            /// BitConverter writes in host byte order. On little-endian machines this output
            /// matches what DataFormByteArray reads, so the two round-trip.
            /// </summary>
            public Byte[] DataToByteArray()
            {
                byte[] HeadDat = new byte[64];
                BitConverter.GetBytes(Header).CopyTo(HeadDat, 0);
                BitConverter.GetBytes(Crc32).CopyTo(HeadDat, 4);
                BitConverter.GetBytes(BarCodeLen).CopyTo(HeadDat, 8);
                HeadDat[10] = BarCodeType;
                HeadDat[11] = ImageType;
                BitConverter.GetBytes(ImageWidth).CopyTo(HeadDat, 12);
                BitConverter.GetBytes(ImageHeight).CopyTo(HeadDat, 14);
                BitConverter.GetBytes(ImageSize).CopyTo(HeadDat, 16);
                BitConverter.GetBytes(DecodeTime).CopyTo(HeadDat, 20);
                BitConverter.GetBytes(DataSwitch).CopyTo(HeadDat, 24);
                BitConverter.GetBytes(ParaCrc32).CopyTo(HeadDat, 28);
                BitConverter.GetBytes(ParaAction).CopyTo(HeadDat, 32);
                BitConverter.GetBytes(DeviceID).CopyTo(HeadDat, 36);
                HeadDat[40] = BarCodeNum;
                HeadDat[41] = ScanModeNum;
                return HeadDat;
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct Polygon
        {
            public Point p0;
            public Point p1;
            public Point p2;
            public Point p3;
            public Point[] ToPointArray()
            {
                // p0 is repeated at the end, so drawing the five points as connected lines closes
                // all four edges.
                return new Point[] { p0, p1, p2, p3, p0 };
            }
        }
        #endregion

        #region 界面事件处理函数
        public delegate void ChartDelegate(System.Windows.Forms.DataVisualization.Charting.Chart _Chart, UInt32 data);
        private delegate void init_proc();
        private delegate void uiText(string filed, string text);
        private delegate void uiImage(string filed, Image img);
        private delegate void uiAppend(string filed, string text);
        #endregion

        /// <summary>
        /// The values run from 0 with no gaps. EAN13 is 0, CODE128 is 5, QR is 17 and CODE32 is 29,
        /// which gives 30 members.
        /// </summary>
        enum AllBarcodeType
        {
            EAN13 = 0,	/*UPC-EAN系列*/
            EAN8,
            UPCA,
            UPCE,
            UPCE1,
            CODE128,	  /*线性码*/
            CODE39,
            CODE93,
            CODABAR,
            IL25,
            ID25,
            MT25,
            CODE11,
            MSI,
            DATABAR,
            DATABAR_LIM,
            DATABAR_EXP,
            QR,			/*二维码*/
            DM,
            PDF417,
            AZTEC,
            HAXIN,
            MPDF417,
            TRIOPTIC,
            CODEBLOCK_F,
            STRAIGHT25,
            TELEPEN,
            MAXICODE,
            PHARMA,
            CODE32,
        };

        /// <summary>
        /// SaveImg is static, so every FormMain instance shares one saved image.
        /// </summary>
        static Image SaveImg = null;
        /// <summary>
        /// Both versions are static and fixed when the type loads, so a comparison between them
        /// checks whether the OS is at least version 6.2.
        /// </summary>
        static Version currentVersion = Environment.OSVersion.Version;
        static Version compareToVersion = new Version(6, 2);
    }
}
