/*
 * Lets the user pick a DPM .cfg file, compares the CRC32 of the 256-byte block at file offset 64
 * with the value stored in the file's first four bytes, and keeps that block in ConfigData when
 * they match. The auto-download checkbox swaps the download button's caption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows.Forms;


namespace 合杰DPM设备配置工具Winform
{
    public partial class BatchConfigTool : Form
    {
        /// <summary>
        /// Holds the last 256-byte block that passed the CRC check; a file that fails leaves it
        /// unchanged.
        /// </summary>
        byte[] ConfigData = new byte[256];
        public BatchConfigTool()
        {
            InitializeComponent();
        }

        private void ChbAutoDownLoad_CheckedChanged(object sender, EventArgs e)
        {
            if(ChbAutoDownLoad.Checked == true)
            {
                this.BtnStartDownload.Text = "停止下载";
            }
            else
            {
                this.BtnStartDownload.Text = "下载配置";
            }
            
        }

        private void BtnStartDownload_Click(object sender, EventArgs e)
        {
       
        }

        private void BtnBatchConfigPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Application.StartupPath;
            ofd.Filter = "DPM配置文件|*.cfg";
            ofd.FileName = "default";
            if(ofd.ShowDialog() == DialogResult.OK)
            {
                byte[] buffer1 = new byte[4];
                byte[] buffer2 = new byte[256];
                Stream streamFile = ofd.OpenFile();
                streamFile.Read(buffer1, 0, 4);
                // The block starts at offset 64, so bytes 4 to 63 are never read.
                streamFile.Seek(64, SeekOrigin.Begin);
                streamFile.Read(buffer2, 0, buffer2.Length);
                streamFile.Close();
                uint calc = HJ_CRC32_n.HJ_CRC32.crc32(buffer2, buffer2.Length);
                // The stored CRC is little-endian: header bytes 01 02 03 04 give 0x04030201.
                uint receive = (uint)((buffer1[0] | (buffer1[1] << 8) | (buffer1[2] << 16) | (buffer1[3] << 24)));
                if (calc == receive)
                {                 
                    buffer2.CopyTo(ConfigData,0);
                }
                else
                {
                    MessageBox.Show("文件格式错误,请打开正确的DPM配置文件。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }
    }
}
