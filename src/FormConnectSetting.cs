/*
 * A connection-settings dialog that chooses how the tool reaches the device (USB HID, USB virtual
 * COM or RS232) and writes that choice into the main form's configuration. On load it mirrors
 * DeviceCfgRead into the radio buttons, the serial-port list and the baud-rate boxes while
 * notFirst is false, so the CheckedChanged events this raises do nothing. After load, each radio
 * handler writes a mode byte to address 0xCC30, sends it with DeviceConfigDataSend(0x402) and, for
 * the USB modes, switches DpmDevice's link. The RS232 link opens only from the connect button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    public class FormConnectSetting : Form
    {
        /// <summary>
        /// False while Load fills the controls from stored configuration; the radio handlers act
        /// only when it is true, so loading never rewrites or resends the config.
        /// </summary>
        bool notFirst = false;
        FormMain FormParent = null;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GrbConnectType;
        private System.Windows.Forms.RadioButton RdbRS232_Connect;
        private System.Windows.Forms.RadioButton RdbUSB_Connect;
        private System.Windows.Forms.GroupBox GrbUARTConnectSetting;
        private System.Windows.Forms.Label LabConnectFail;
        private System.Windows.Forms.Label LabConnectSuccess;
        private System.Windows.Forms.Button BtnTestConnect;
        private System.Windows.Forms.Label LabDebugBaudRate;
        private System.Windows.Forms.ComboBox CobSelectUart;
        private System.Windows.Forms.Label LabSelectUart;
        private System.Windows.Forms.ComboBox CobUartBaudRate;
        private System.Windows.Forms.ComboBox CobDeviceBaudRate;
        private System.Windows.Forms.Label LabDeviceBaudRate;
        private System.Windows.Forms.RadioButton RdbUSBCOM_Connect;

        public FormConnectSetting(FormMain parent)
        {
            InitializeComponent();
            this.FormParent = parent;
        }

        private void FormConnectSetting_Load(object sender, EventArgs e)
        {

            notFirst = false;
            // Tested in order RS232, then USB-COM; 32 is 0x20 and 0 is 0x00, the bytes the RS232
            // and USB-COM handlers write to 0xCC30. If neither call returns true, USB is selected.
            if (FormParent.DeviceCfgRead.READ_CFG(0XCC30, 32)) 
            {
                this.RdbRS232_Connect.Checked = true;
            }
            else if (FormParent.DeviceCfgRead.READ_CFG(0XCC30, 0))
            {
                this.RdbUSBCOM_Connect.Checked = true;
            }
            else
            {
                this.RdbUSB_Connect.Checked = true;
            }
           
            string[] strArr = UsbRequestFuntion.USB.MulGetHardwareInfo(UsbRequestFuntion.HardwareEnum.Win32_SerialPort, "Name");
            for (int i = 0; i < strArr.Length;i++ )
            {
                // Names over 25 characters become the first 10, "...", and the last 12, 25 in all.
                // For a 30-character name that is characters 0 to 9 plus 18 to 29, which keeps a
                // trailing "(COMn)" for BtnTestConnect.
                if (strArr[i].Length > 25)
                {
                    string str = strArr[i].Substring(0, 10);
                    strArr[i] = str + "..." + strArr[i].Substring(strArr[i].Length - 12, 12);

                }
            }
             CobSelectUart.Items.Clear();
            CobSelectUart.Items.AddRange(strArr);
            if (CobSelectUart.Items.Count > 0)
            {
                this.CobSelectUart.SelectedIndex = 0;
            }

            // Example: 0x80 from 0x2AFF and 0x04 from 0x2BFF give 115200. A rate missing from the list
            // makes IndexOf return -1, leaving nothing selected.
            int baud = ((FormParent.DeviceCfgRead.GET_CFG(0x2BFF) << 8) + FormParent.DeviceCfgRead.GET_CFG(0x2AFF)) * 100;
            CobDeviceBaudRate.SelectedIndex = CobDeviceBaudRate.Items.IndexOf(baud.ToString());
            // The debug rate always starts at 115200, whatever was chosen before.
            CobUartBaudRate.SelectedIndex = CobUartBaudRate.Items.IndexOf("115200");

            notFirst = true;

        }

        private void TxbUartBaudRate_TextChanged(object sender, EventArgs e)
        {

        }

        private void CobSelectUart_DropDown(object sender, EventArgs e)
        {
            string[] strArr = UsbRequestFuntion.USB.MulGetHardwareInfo(UsbRequestFuntion.HardwareEnum.Win32_SerialPort, "Name");
            for (int i = 0; i < strArr.Length; i++)
            {
                if (strArr[i].Length > 25)
                {
                    string str = strArr[i].Substring(0, 10);
                    strArr[i] = str + "..." + strArr[i].Substring(strArr[i].Length - 12, 12);

                }
            }
            // The list is rebuilt only when the port count changes; a rebuild clears the
            // selection, leaving SelectedIndex at -1 until a port is picked.
            if (strArr.GetLength(0) != CobSelectUart.Items.Count)
            {
                this.CobSelectUart.Items.Clear();
                this.CobSelectUart.Items.AddRange(strArr);
          
            }
        }

        private void RdbUSB_Connect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RdbUSB_Connect.Checked == true && notFirst==true)
            {
                // Mode 0x10 is written and sent before the link changes, so the config goes out
                // over the connection still in use.
                FormParent.DeviceCfgRead.SET_CFG(0XCC30, 0x10);
                FormParent.DeviceConfigDataSend(0X402);
                // Blocks the UI thread for one second between sending the config and switching to
                // USB HID.
                System.Threading.Thread.Sleep(1000);
                this.GrbUARTConnectSetting.Enabled = false;
                FormParent.DpmDevice.ChangConnectToUSB_HID();
            }
        }
       

        /// <summary>
        /// This radio button is hidden in the designer, so it cannot be clicked directly.
        /// </summary>
        private void RdbRS232_Connect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RdbRS232_Connect.Checked == true && notFirst == true)
            {
                FormParent.DeviceCfgRead.SET_CFG(0XCC30, 0x20);
                FormParent.DeviceConfigDataSend(0X402);
                // Only the settings group is enabled; the RS232 link itself opens later from
                // BtnTestConnect.
                this.GrbUARTConnectSetting.Enabled = true;
            }
        }

        private void BtnTestConnect_Click(object sender, EventArgs e)
        {

            string str;
            // Takes five characters after the "(": "(COM3)" gives "COM3)", trimmed below to
            // "COM3", while "(COM12)" gives "COM12" as is.
            int index = this.CobSelectUart.GetItemText(this.CobSelectUart.Items[this.CobSelectUart.SelectedIndex]).IndexOf("(COM");
            str = this.CobSelectUart.GetItemText(this.CobSelectUart.Items[this.CobSelectUart.SelectedIndex]).Substring(index + 1, 5);
            if (str[4] == ')')
            {
                str = str.Substring(0, 4);
            }
           
            try
            {
              
                // Passes the port, then the device rate, then the debug rate. A parse error, an
                // unselected rate (index -1) or an exception from the connect call ends in the
                // catch and shows the failure label.
                if (FormParent.DpmDevice.ChangConnectToRS232(str, Int32.Parse(CobDeviceBaudRate.GetItemText(CobDeviceBaudRate.Items[CobDeviceBaudRate.SelectedIndex])),Int32.Parse(CobUartBaudRate.GetItemText(CobUartBaudRate.Items[CobUartBaudRate.SelectedIndex])))==true)
                {
                    LabConnectFail.Visible = false;
                    LabConnectSuccess.Visible = true;  
                }
                else
                {
                    LabConnectFail.Visible = true;
                    LabConnectSuccess.Visible = false;  
                }
            }
            catch
            {
                LabConnectFail.Visible = true;
                LabConnectSuccess.Visible = false;  
            }
        }

        private void RdbUSBCOM_Connect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RdbUSBCOM_Connect.Checked == true && notFirst == true)
            {
                // Mode 0x00 is written and sent before the link moves to the USB virtual COM port;
                // unlike the USB HID path there is no one-second wait.
                FormParent.DeviceCfgRead.SET_CFG(0XCC30, 0x00);
                FormParent.DeviceConfigDataSend(0X402);
                this.GrbUARTConnectSetting.Enabled = false;
                FormParent.DpmDevice.ChangConnectToUSB_COM();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.GrbConnectType = new System.Windows.Forms.GroupBox();
            this.RdbUSBCOM_Connect = new System.Windows.Forms.RadioButton();
            this.RdbRS232_Connect = new System.Windows.Forms.RadioButton();
            this.RdbUSB_Connect = new System.Windows.Forms.RadioButton();
            this.GrbUARTConnectSetting = new System.Windows.Forms.GroupBox();
            this.CobDeviceBaudRate = new System.Windows.Forms.ComboBox();
            this.LabDeviceBaudRate = new System.Windows.Forms.Label();
            this.CobUartBaudRate = new System.Windows.Forms.ComboBox();
            this.BtnTestConnect = new System.Windows.Forms.Button();
            this.LabDebugBaudRate = new System.Windows.Forms.Label();
            this.CobSelectUart = new System.Windows.Forms.ComboBox();
            this.LabSelectUart = new System.Windows.Forms.Label();
            this.LabConnectFail = new System.Windows.Forms.Label();
            this.LabConnectSuccess = new System.Windows.Forms.Label();
            this.GrbConnectType.SuspendLayout();
            this.GrbUARTConnectSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrbConnectType
            // 
            this.GrbConnectType.Controls.Add(this.RdbUSBCOM_Connect);
            this.GrbConnectType.Controls.Add(this.RdbRS232_Connect);
            this.GrbConnectType.Controls.Add(this.RdbUSB_Connect);
            this.GrbConnectType.Location = new System.Drawing.Point(12, 12);
            this.GrbConnectType.Name = "GrbConnectType";
            this.GrbConnectType.Size = new System.Drawing.Size(314, 45);
            this.GrbConnectType.TabIndex = 0;
            this.GrbConnectType.TabStop = false;
            this.GrbConnectType.Text = "连接方式";
            // 
            // RdbUSBCOM_Connect
            // 
            this.RdbUSBCOM_Connect.AutoSize = true;
            this.RdbUSBCOM_Connect.Location = new System.Drawing.Point(108, 20);
            this.RdbUSBCOM_Connect.Name = "RdbUSBCOM_Connect";
            this.RdbUSBCOM_Connect.Size = new System.Drawing.Size(95, 16);
            this.RdbUSBCOM_Connect.TabIndex = 2;
            this.RdbUSBCOM_Connect.Text = "虚拟串口连接";
            this.RdbUSBCOM_Connect.UseVisualStyleBackColor = true;
            this.RdbUSBCOM_Connect.CheckedChanged += new System.EventHandler(this.RdbUSBCOM_Connect_CheckedChanged);
            // 
            // RdbRS232_Connect
            // 
            this.RdbRS232_Connect.AutoSize = true;
            this.RdbRS232_Connect.Location = new System.Drawing.Point(207, 20);
            this.RdbRS232_Connect.Name = "RdbRS232_Connect";
            this.RdbRS232_Connect.Size = new System.Drawing.Size(101, 16);
            this.RdbRS232_Connect.TabIndex = 1;
            this.RdbRS232_Connect.Text = "RS232串口连接";
            this.RdbRS232_Connect.UseVisualStyleBackColor = true;
            this.RdbRS232_Connect.Visible = false;
            this.RdbRS232_Connect.CheckedChanged += new System.EventHandler(this.RdbRS232_Connect_CheckedChanged);
            // 
            // RdbUSB_Connect
            // 
            this.RdbUSB_Connect.AutoSize = true;
            this.RdbUSB_Connect.Checked = true;
            this.RdbUSB_Connect.Location = new System.Drawing.Point(13, 20);
            this.RdbUSB_Connect.Name = "RdbUSB_Connect";
            this.RdbUSB_Connect.Size = new System.Drawing.Size(89, 16);
            this.RdbUSB_Connect.TabIndex = 0;
            this.RdbUSB_Connect.TabStop = true;
            this.RdbUSB_Connect.Text = "USB免驱连接";
            this.RdbUSB_Connect.UseVisualStyleBackColor = true;
            this.RdbUSB_Connect.CheckedChanged += new System.EventHandler(this.RdbUSB_Connect_CheckedChanged);
            // 
            // GrbUARTConnectSetting
            // 
            this.GrbUARTConnectSetting.Controls.Add(this.CobDeviceBaudRate);
            this.GrbUARTConnectSetting.Controls.Add(this.LabDeviceBaudRate);
            this.GrbUARTConnectSetting.Controls.Add(this.CobUartBaudRate);
            this.GrbUARTConnectSetting.Controls.Add(this.BtnTestConnect);
            this.GrbUARTConnectSetting.Controls.Add(this.LabDebugBaudRate);
            this.GrbUARTConnectSetting.Controls.Add(this.CobSelectUart);
            this.GrbUARTConnectSetting.Controls.Add(this.LabSelectUart);
            this.GrbUARTConnectSetting.Controls.Add(this.LabConnectFail);
            this.GrbUARTConnectSetting.Controls.Add(this.LabConnectSuccess);
            this.GrbUARTConnectSetting.Enabled = false;
            this.GrbUARTConnectSetting.Location = new System.Drawing.Point(14, 72);
            this.GrbUARTConnectSetting.Name = "GrbUARTConnectSetting";
            this.GrbUARTConnectSetting.Size = new System.Drawing.Size(311, 98);
            this.GrbUARTConnectSetting.TabIndex = 1;
            this.GrbUARTConnectSetting.TabStop = false;
            this.GrbUARTConnectSetting.Text = "RS232连接设置";
            // 
            // CobDeviceBaudRate
            // 
            this.CobDeviceBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CobDeviceBaudRate.FormattingEnabled = true;
            this.CobDeviceBaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CobDeviceBaudRate.Location = new System.Drawing.Point(227, 40);
            this.CobDeviceBaudRate.Name = "CobDeviceBaudRate";
            this.CobDeviceBaudRate.Size = new System.Drawing.Size(73, 20);
            this.CobDeviceBaudRate.TabIndex = 9;
            // 
            // LabDeviceBaudRate
            // 
            this.LabDeviceBaudRate.AutoSize = true;
            this.LabDeviceBaudRate.Location = new System.Drawing.Point(150, 43);
            this.LabDeviceBaudRate.Name = "LabDeviceBaudRate";
            this.LabDeviceBaudRate.Size = new System.Drawing.Size(71, 12);
            this.LabDeviceBaudRate.TabIndex = 8;
            this.LabDeviceBaudRate.Text = "设备波特率:";
            // 
            // CobUartBaudRate
            // 
            this.CobUartBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CobUartBaudRate.FormattingEnabled = true;
            this.CobUartBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CobUartBaudRate.Location = new System.Drawing.Point(71, 40);
            this.CobUartBaudRate.Name = "CobUartBaudRate";
            this.CobUartBaudRate.Size = new System.Drawing.Size(73, 20);
            this.CobUartBaudRate.TabIndex = 7;
            // 
            // BtnTestConnect
            // 
            this.BtnTestConnect.Location = new System.Drawing.Point(71, 66);
            this.BtnTestConnect.Name = "BtnTestConnect";
            this.BtnTestConnect.Size = new System.Drawing.Size(93, 24);
            this.BtnTestConnect.TabIndex = 4;
            this.BtnTestConnect.Text = "点击连接";
            this.BtnTestConnect.UseVisualStyleBackColor = true;
            this.BtnTestConnect.Click += new System.EventHandler(this.BtnTestConnect_Click);
            // 
            // LabDebugBaudRate
            // 
            this.LabDebugBaudRate.AutoSize = true;
            this.LabDebugBaudRate.Location = new System.Drawing.Point(5, 44);
            this.LabDebugBaudRate.Name = "LabDebugBaudRate";
            this.LabDebugBaudRate.Size = new System.Drawing.Size(71, 12);
            this.LabDebugBaudRate.TabIndex = 2;
            this.LabDebugBaudRate.Text = "调试波特率:";
            // 
            // CobSelectUart
            // 
            this.CobSelectUart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CobSelectUart.FormattingEnabled = true;
            this.CobSelectUart.Location = new System.Drawing.Point(71, 14);
            this.CobSelectUart.Name = "CobSelectUart";
            this.CobSelectUart.Size = new System.Drawing.Size(229, 20);
            this.CobSelectUart.TabIndex = 1;
            this.CobSelectUart.DropDown += new System.EventHandler(this.CobSelectUart_DropDown);
            // 
            // LabSelectUart
            // 
            this.LabSelectUart.AutoSize = true;
            this.LabSelectUart.Location = new System.Drawing.Point(6, 17);
            this.LabSelectUart.Name = "LabSelectUart";
            this.LabSelectUart.Size = new System.Drawing.Size(59, 12);
            this.LabSelectUart.TabIndex = 0;
            this.LabSelectUart.Text = "选择串口:";
            // 
            // LabConnectFail
            // 
            this.LabConnectFail.AutoSize = true;
            this.LabConnectFail.ForeColor = System.Drawing.Color.Red;
            this.LabConnectFail.Location = new System.Drawing.Point(170, 78);
            this.LabConnectFail.Name = "LabConnectFail";
            this.LabConnectFail.Size = new System.Drawing.Size(53, 12);
            this.LabConnectFail.TabIndex = 6;
            this.LabConnectFail.Text = "连接失败";
            this.LabConnectFail.Visible = false;
            // 
            // LabConnectSuccess
            // 
            this.LabConnectSuccess.AutoSize = true;
            this.LabConnectSuccess.ForeColor = System.Drawing.Color.LimeGreen;
            this.LabConnectSuccess.Location = new System.Drawing.Point(170, 66);
            this.LabConnectSuccess.Name = "LabConnectSuccess";
            this.LabConnectSuccess.Size = new System.Drawing.Size(53, 12);
            this.LabConnectSuccess.TabIndex = 5;
            this.LabConnectSuccess.Text = "连接成功";
            this.LabConnectSuccess.Visible = false;
            // 
            // FormConnectSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 182);
            this.Controls.Add(this.GrbUARTConnectSetting);
            this.Controls.Add(this.GrbConnectType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FormConnectSetting";
            this.Text = "连接设置";
            this.Load += new System.EventHandler(this.FormConnectSetting_Load);
            this.GrbConnectType.ResumeLayout(false);
            this.GrbConnectType.PerformLayout();
            this.GrbUARTConnectSetting.ResumeLayout(false);
            this.GrbUARTConnectSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
