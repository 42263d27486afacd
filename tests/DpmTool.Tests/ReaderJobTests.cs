using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using 合杰DPM设备配置工具Winform;

namespace DpmTool.Tests
{
    public class ReaderFixture : IDisposable
    {
        public Process Reader = TestUtil.StartReader("DPM-0001-A 20261215");

        public void Dispose()
        {
            TestUtil.StopReader(Reader);
        }
    }

    /// <summary>
    /// 经由模拟设备的功能,每个测试打开一个主窗口并等待连接
    /// </summary>
    public class ReaderJobTests : IClassFixture<ReaderFixture>, IDisposable
    {
        FormMain Form;

        public ReaderJobTests(ReaderFixture fixture)
        {
            Form = TestUtil.ShowMain();
            Assert.True(TestUtil.WaitFor(() => Text("LabDeviceState").StartsWith("已连接(") && !Form.UpdateAdjState, 20000));
            TestUtil.Settle(Form);
        }

        public void Dispose()
        {
            TestUtil.CloseMain(Form);
        }

        string Text(string name)
        {
            return TestUtil.Get<Control>(Form, name).Text;
        }

        void SetGain(int value)
        {
            TestUtil.Get<TrackBar>(Form, "TrbGlbGain").Value = value;
            TestUtil.Call(Form, "TrbGlbGain_MouseUp", null, null);
            Assert.True(TestUtil.WaitFor(() => Form.DeviceParaRead[0xC8] == value, 5000));
        }

        void Refresh()
        {
            TestUtil.Settle(Form);
            Form.UpdateAdjState = true;
            Form.SendReadBackCMD();
            Assert.True(TestUtil.WaitFor(() => !Form.UpdateAdjState, 5000));
        }

        [Fact]
        public void TriggerYieldsDecodedFrameWithImage()
        {
            int count = TestUtil.Get<int>(Form, "DecodeSuccessCount");
            TestUtil.Click(Form, "BtnTrigTypeByPC", "BtnTrigTypeByPC_MouseClick");
            Assert.True(TestUtil.WaitFor(() => Text("LabBarcodeData") != "", 5000));
            TestUtil.Settle(Form);
            Assert.Contains(Text("LabBarcodeData"), new[] { "DPM-0001-A", "20261215" });
            Assert.Equal(Text("LabBarcodeData") == "20261215" ? "EAN8" : "DM", Text("LabBarcodeType"));
            Assert.Equal(Text("LabBarcodeData").Length.ToString(), Text("LabBarcodeLen"));
            Assert.Equal(count + 1, TestUtil.Get<int>(Form, "DecodeSuccessCount"));
            Assert.Single(TestUtil.Get<Chart>(Form, "ChartDecodeTime").Series[0].Points);
            Assert.Equal(new System.Drawing.Size(376, 240), TestUtil.Get<Panel>(Form, "PanImage").BackgroundImage.Size);
        }

        [Fact]
        public void AutoTriggerSendsFramesAtItsInterval()
        {
            TestUtil.Get<TextBox>(Form, "TxbAutoModeInverse").Text = "200";
            TestUtil.Click(Form, "BtnAutoModeInverse", "BtnAutoModeInverse_MouseClick");
            TestUtil.Get<RadioButton>(Form, "ChbTrigTypeByAuto").Checked = true;
            int count = TestUtil.Get<int>(Form, "DecodeSuccessCount");
            TestUtil.WaitFor(() => false, 2000);
            int reads = TestUtil.Get<int>(Form, "DecodeSuccessCount") - count;
            TestUtil.Get<RadioButton>(Form, "ChbTrigTypeByExit").Checked = true;
            Assert.InRange(reads, 6, 14);
            Assert.Equal(2, Form.DeviceParaRead[5]);
        }

        [Fact]
        public void GainChangeReachesReaderAndFactoryResetBringsItBack()
        {
            TrackBar gain = TestUtil.Get<TrackBar>(Form, "TrbGlbGain");
            SetGain(50);
            Form.DeviceParaRead[0xC8] = 0;
            Refresh();
            Assert.Equal(50, gain.Value);
            Assert.Equal("50", Text("TxbGlbGain"));

            List<string> captions = new List<string>();
            using (TestUtil.AnswerDialogs(captions, "Yes", null))
            {
                TestUtil.Click(Form, "BtnRecoverFactory", "BtnRecoverFactory_MouseClick");
            }
            Assert.Equal(new[] { "提示" }, captions);
            Refresh();
            Assert.Equal(32, gain.Value);
        }

        [Fact]
        public void ClosedBarcodeTypesMakeReadsFailUntilDefaultsReturn()
        {
            TestUtil.Call(Form, "编码和码制选择ToolStripMenuItem_Click", null, EventArgs.Empty);
            FormBarcodeType types = TestUtil.Get<FormBarcodeType>(Form, "FormBarcodeSwitch");
            TestUtil.Call(types, "BtnCloseAllBarcodeType_Click", null, EventArgs.Empty);
            Assert.True(TestUtil.WaitFor(() => (Form.DeviceParaRead[0x2E] & 1) == 0, 5000));
            TestUtil.Settle(Form);
            int count = TestUtil.Get<int>(Form, "ImageTrigCount");
            string success = Text("LabDecodeSuccessCount");
            TestUtil.Click(Form, "BtnTrigTypeByPC", "BtnTrigTypeByPC_MouseClick");
            Assert.True(TestUtil.WaitFor(() => TestUtil.Get<int>(Form, "ImageTrigCount") > count, 5000));
            TestUtil.Settle(Form);
            Assert.Equal(success, Text("LabDecodeSuccessCount"));

            TestUtil.Call(types, "BtnOpenDefaultBarcodeType_Click", null, EventArgs.Empty);
            Assert.True(TestUtil.WaitFor(() => (Form.DeviceParaRead[0x2E] & 1) == 1, 5000));
            TestUtil.Settle(Form);
            TestUtil.Click(Form, "BtnTrigTypeByPC", "BtnTrigTypeByPC_MouseClick");
            Assert.True(TestUtil.WaitFor(() => Text("LabDecodeSuccessCount") != success, 5000));
        }

        [Fact]
        public void CfgFileOpenedWhileLinkedIsImportedIntoReader()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dpmtool-import.cfg");
            System.IO.File.Delete(path);
            List<string> captions = new List<string>();
            using (TestUtil.AnswerDialogs(captions, "OK", path))
            {
                SetGain(61);
                TestUtil.Call(Form, "保存设置ToolStripMenuItem_Click", null, EventArgs.Empty);
                SetGain(32);
                TestUtil.Call(Form, "打开配置ToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "注意" }, captions);
            Assert.True(TestUtil.WaitFor(() => Text("LabDeviceState") == "未连接", 10000));
            Assert.True(TestUtil.WaitFor(() => Text("LabDeviceState").StartsWith("已连接(") && !Form.UpdateAdjState, 20000));
            Assert.Equal(61, TestUtil.Get<TrackBar>(Form, "TrbGlbGain").Value);
        }

        [Fact]
        public void CmdToolSendsSettingCommandAndShowsReply()
        {
            TestUtil.Call(Form, "命令配置工具ToolStripMenuItem_Click", null, EventArgs.Empty);
            Form tool = TestUtil.Get<Form>(Form, "FormCMD_Tool");
            Assert.True(TestUtil.WaitFor(() => TestUtil.Get<Button>(tool, "BtnSend").Enabled, 2000));
            TestUtil.Get<TextBox>(tool, "TxbType").Text = "09";
            TestUtil.Get<TextBox>(tool, "TxbAddr").Text = "00CC";
            TestUtil.Get<TextBox>(tool, "TxbData").Text = "01";
            Assert.Equal("7E 00 09 01 00 CC 01 9D D0", TestUtil.Get<TextBox>(tool, "TxbCMD").Text);
            TestUtil.Call(tool, "BtnSend_Click", null, EventArgs.Empty);
            TextBox log = TestUtil.Get<TextBox>(tool, "TxbLog");
            Assert.True(TestUtil.WaitFor(() => log.Text.Contains("02 00 00 01"), 5000));
            Assert.Contains("设置成功", log.Text);
        }

        [Fact]
        public void TrigCmdEditorRoundTripsThroughState()
        {
            TestUtil.Call(Form, "连接ToolStripMenuItem_Click", null, EventArgs.Empty);
            TestUtil.Call(Form, "触发指令配置ToolStripMenuItem_Click", null, EventArgs.Empty);
            ExtraState state = TestUtil.Get<ExtraState>(Form, "FormExtraState");
            FormEditTrigCMD edit = TestUtil.Get<FormEditTrigCMD>(Form, "EditTrigCMD");
            Func<string, bool> shows = s =>
            {
                TestUtil.Settle(Form);
                Form.SendReadBackCMD();
                return TestUtil.WaitFor(() => TestUtil.Get<string>(state, "ExtriTrigStr") == s, 5000);
            };

            Assert.True(edit.SetTrigCMD("41 42 43", true));
            Assert.True(shows("0x41 0x42 0x43"));
            Assert.Equal("ABC", TestUtil.Get<Label>(state, "LabTrigCMD").Text);
            Assert.True(edit.SetTrigCMD("T1", false));
            Assert.True(shows("0x54 0x31"));
            Assert.True(edit.SetTrigCMD("", true));
            Assert.True(shows("无设置"));

            List<string> captions = new List<string>();
            using (TestUtil.AnswerDialogs(captions, "OK", null))
            {
                Assert.False(edit.SetTrigCMD("1 2 3 4 5 6 7 8", true));
                Assert.False(edit.SetTrigCMD("4G", true));
            }
            Assert.Equal(2, captions.Count);
            Assert.Equal(0, Form.DeviceParaRead[0xD0] & 0x70);
        }

        [Fact]
        public void DebugWindowShowsRegisterAnswer()
        {
            TestUtil.Call(Form, "FormMain_KeyDown", null, new KeyEventArgs(Keys.G | Keys.Control | Keys.Shift));
            DebugForm debug = TestUtil.Get<DebugForm>(Form, "DebugFormMain");
            TestUtil.Get<TextBox>(debug, "TxbWriteRegAddr").Text = "3012";
            TestUtil.Get<TextBox>(debug, "TxbWriteRegValue").Text = "AB";
            TestUtil.Call(debug, "BtnWriteReg_Click", null, EventArgs.Empty);
            TestUtil.Get<TextBox>(debug, "TxbReadRegAddr").Text = "3012";
            TestUtil.Call(debug, "BtnReadReg_Click", null, EventArgs.Empty);
            TextBox show = TestUtil.Get<TextBox>(debug, "TxbShowSensorDebug");
            Assert.True(TestUtil.WaitFor(() => show.Text.Contains("Debug R 3012=AB"), 5000));
        }

        [Fact]
        public void SettingWindowListsReaderPort()
        {
            TestUtil.Call(Form, "DispHideFunc");
            FormConnectSetting setting = TestUtil.Get<FormConnectSetting>(Form, "SettingForm1");
            Application.DoEvents();
            ComboBox ports = TestUtil.Get<ComboBox>(setting, "CobSelectUart");
            Assert.Contains(ports.Items.Cast<object>(), item => item.ToString().Contains("/dev/ttyACM"));
            Assert.Equal("115200", TestUtil.Get<ComboBox>(setting, "CobDeviceBaudRate").Text);
        }
    }
}
