/*
 * Drives the main form against a simulated reader process. It checks that settings changed in the
 * UI reach the reader's parameters and come back in its state, that triggers give decoded frames
 * and images, and that saving, restarting and restoring work. ReaderFixture starts one reader for
 * the whole class. Each test's constructor opens a fresh main form and waits until the form
 * reports a link and has finished its read-back, and Dispose closes the form. Most checks poll
 * DeviceParaRead (the form's copy of the 256 parameter bytes) or label texts. Settle runs between
 * steps so that a pending exchange does not spill into the next one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using 合杰DPM设备配置工具Winform;

namespace DpmTool.Tests
{
    public class ReaderFixture : IDisposable
    {
        /// <summary>
        /// The reader is started with two codes, DPM-0001-A and 20261215. It runs for every test of
        /// the class and is stopped once, in Dispose.
        /// </summary>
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
            // 已连接( shows the link. UpdateAdjState is the flag Refresh raises before
            // SendReadBackCMD, so waiting for it to clear means the first read-back has come in.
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

        byte Para(int index)
        {
            return Form.DeviceParaRead[index];
        }

        /// <summary>
        /// The longer wait is used for changes that need a round trip to the reader and back.
        /// </summary>
        static bool Shows(Func<bool> cond)
        {
            return TestUtil.WaitFor(cond, 15000);
        }

        /// <summary>
        /// MouseUp is the handler that sends the slider value. The wait then sees the value arrive
        /// in parameter 0xC8.
        /// </summary>
        void SetGain(int value)
        {
            TestUtil.Get<TrackBar>(Form, "TrbGlbGain").Value = value;
            TestUtil.Call(Form, "TrbGlbGain_MouseUp", null, null);
            Assert.True(TestUtil.WaitFor(() => Form.DeviceParaRead[0xC8] == value, 5000));
        }

        /// <summary>
        /// Forces a full read-back. It raises UpdateAdjState, asks the reader for its parameters,
        /// and waits until the form clears the flag once the answer is in.
        /// </summary>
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
            // The reader may answer with either code. The 8-digit one must be typed EAN8 and the
            // other DM, and the length label must match the text.
            Assert.Contains(Text("LabBarcodeData"), new[] { "DPM-0001-A", "20261215" });
            Assert.Equal(Text("LabBarcodeData") == "20261215" ? "EAN8" : "DM", Text("LabBarcodeType"));
            Assert.Equal(Text("LabBarcodeData").Length.ToString(), Text("LabBarcodeLen"));
            Assert.Equal(count + 1, TestUtil.Get<int>(Form, "DecodeSuccessCount"));
            // Exactly one decode time is charted, because each test has a fresh form.
            Assert.Single(TestUtil.Get<Chart>(Form, "ChartDecodeTime").Series[0].Points);
            // Live images arrive at 376x240, half the 752x480 of a raw image.
            Assert.Equal(new System.Drawing.Size(376, 240), TestUtil.Get<Panel>(Form, "PanImage").BackgroundImage.Size);
        }

        [Fact]
        public void AutoTriggerSendsFramesAtItsInterval()
        {
            TextBox delay = TestUtil.Get<TextBox>(Form, "TxbSameCodeDelay");
            // An empty interval must be refused with the tip, even though the same-code delay is
            // valid.
            TestUtil.Get<TextBox>(Form, "TxbAutoModeInverse").Text = "";
            delay.Text = "100";
            TestUtil.Click(Form, "BtnAutoModeInverse", "BtnAutoModeInverse_MouseClick");
            Assert.Equal("请输入正确的数值", Text("LabInvertTips"));
            delay.Text = "0";
            TestUtil.Get<TextBox>(Form, "TxbAutoModeInverse").Text = "200";
            TestUtil.Click(Form, "BtnAutoModeInverse", "BtnAutoModeInverse_MouseClick");
            int count = TestUtil.Get<int>(Form, "DecodeSuccessCount");
            // Switching to auto must give at least three decodes on its own. Parameter 5 is then
            // expected to read 2.
            TestUtil.Get<RadioButton>(Form, "ChbTrigTypeByAuto").Checked = true;
            Assert.True(Shows(() => TestUtil.Get<int>(Form, "DecodeSuccessCount") >= count + 3));
            TestUtil.Settle(Form);
            Assert.Equal(2, Para(5));

            TestUtil.Get<RadioButton>(Form, "ChbTrigTypeByExit").Checked = true;
            //等设备的帧确认外部触发, 再等它可能还挂着的一次读码过去
            TestUtil.Settle(Form);
            // Byte 0 must no longer hold 2 in its low two bits, the value it had in auto mode.
            // That shows the switch to external trigger reached the reader.
            Assert.True(Shows(() => (Para(0) & 3) != 2));
            TestUtil.Settle(Form);
        }

        [Fact]
        public void RawImageButtonTogglesRawAndLiveImages()
        {
            Panel image = TestUtil.Get<Panel>(Form, "PanImage");
            TestUtil.Click(Form, "BtnGetRawImage", "BtnGetRawImage_MouseClick");
            // The button toggles. While raw images of 752x480 are shown it reads 继续调试, and after
            // the second click it reads 获取原图 again, with 376x240 live images.
            Assert.Equal("继续调试", Text("BtnGetRawImage"));
            Assert.True(Shows(() => image.BackgroundImage.Size == new Size(752, 480)));
            TestUtil.Click(Form, "BtnGetRawImage", "BtnGetRawImage_MouseClick");
            Assert.Equal("获取原图", Text("BtnGetRawImage"));
            TestUtil.Settle(Form);
            Assert.Equal(new Size(376, 240), image.BackgroundImage.Size);
        }

        [Fact]
        public void GainChangeReachesReaderAndFactoryResetBringsItBack()
        {
            TrackBar gain = TestUtil.Get<TrackBar>(Form, "TrbGlbGain");
            SetGain(50);
            // The local copy is zeroed before Refresh, so the 50 checked next must have been read
            // back from the reader.
            Form.DeviceParaRead[0xC8] = 0;
            Refresh();
            Assert.Equal(50, gain.Value);
            Assert.Equal("50", Text("TxbGlbGain"));

            List<string> captions = new List<string>();
            // The factory reset asks for confirmation (提示), which is answered Yes. After a
            // read-back the gain slider must read 32.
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
            // Bit 0 of byte 0x2E is 0 after closing all code types, and 1 again after the defaults
            // are opened.
            Assert.True(TestUtil.WaitFor(() => (Form.DeviceParaRead[0x2E] & 1) == 0, 5000));
            TestUtil.Settle(Form);
            // A rising ImageTrigCount shows that the trigger produced an image, while the success
            // count text must stay the same.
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
            List<string> log = TestUtil.StateLog(Form);
            using (TestUtil.AnswerDialogs(captions, "OK", path))
            {
                // The file is saved with gain 61, the gain is set to 32, and then the file is
                // opened. While the reader is linked this brings a 注意 prompt, the link drops and
                // comes back, and the gain reads 61.
                SetGain(61);
                TestUtil.Call(Form, "保存设置ToolStripMenuItem_Click", null, EventArgs.Empty);
                SetGain(32);
                TestUtil.Call(Form, "打开配置ToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "注意" }, captions);
            TestUtil.WaitRelink(Form, log, TestUtil.WaitDrop(log, 0));
            Assert.Equal(61, TestUtil.Get<TrackBar>(Form, "TrbGlbGain").Value);
        }

        [Fact]
        public void CmdToolSendsSettingCommandAndShowsReply()
        {
            TestUtil.Call(Form, "命令配置工具ToolStripMenuItem_Click", null, EventArgs.Empty);
            Form tool = TestUtil.Get<Form>(Form, "FormCMD_Tool");
            // With the reader linked, the send button must become enabled within 2 s.
            Assert.True(TestUtil.WaitFor(() => TestUtil.Get<Button>(tool, "BtnSend").Enabled, 2000));
            TestUtil.Get<TextBox>(tool, "TxbType").Text = "09";
            TestUtil.Get<TextBox>(tool, "TxbAddr").Text = "00CC";
            TestUtil.Get<TextBox>(tool, "TxbData").Text = "01";
            // Typing type, address and data rebuilds the command text. It must match the BuildCMD
            // bytes checked without a device.
            Assert.Equal("7E 00 09 01 00 CC 01 9D D0", TestUtil.Get<TextBox>(tool, "TxbCMD").Text);
            TestUtil.Call(tool, "BtnSend_Click", null, EventArgs.Empty);
            TextBox log = TestUtil.Get<TextBox>(tool, "TxbLog");
            // The reply beginning 02 00 00 01 must appear in the log and be reported as 设置成功.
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
            // Settles, requests a read-back, and waits until the state window's trigger string
            // equals s. That string is checked only after a read-back has come in.
            Func<string, bool> shows = s =>
            {
                TestUtil.Settle(Form);
                Form.SendReadBackCMD();
                return TestUtil.WaitFor(() => TestUtil.Get<string>(state, "ExtriTrigStr") == s, 5000);
            };

            // With the flag true the input is hex, so 41 42 43 is stored as ABC. With it false the
            // text T1 is stored as 0x54 0x31. An empty string clears it to 无设置.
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
                // Eight bytes and a bad hex digit are each refused with one dialog. Bits 0x70 of
                // byte 0xD0 stay at 0, as the empty setting left them.
                Assert.False(edit.SetTrigCMD("1 2 3 4 5 6 7 8", true));
                Assert.False(edit.SetTrigCMD("4G", true));
            }
            Assert.Equal(2, captions.Count);
            Assert.Equal(0, Form.DeviceParaRead[0xD0] & 0x70);
        }

        [Fact]
        public void DebugWindowShowsRegisterAnswer()
        {
            // Ctrl+Shift+G opens the debug window. Register 3012, written with AB, must read back
            // as Debug R 3012=AB.
            TestUtil.Call(Form, "FormMain_KeyDown", null, new KeyEventArgs(Keys.G | Keys.Control | Keys.Shift));
            DebugForm debug = TestUtil.Get<DebugForm>(Form, "DebugFormMain");
            TestUtil.Get<TextBox>(debug, "TxbWriteRegAddr").Text = "3012";
            TestUtil.Get<TextBox>(debug, "TxbWriteRegValue").Text = "AB";
            TestUtil.Call(debug, "BtnWriteReg_Click", null, EventArgs.Empty);
            TestUtil.Get<TextBox>(debug, "TxbReadRegAddr").Text = "3012";
            TestUtil.Call(debug, "BtnReadReg_Click", null, EventArgs.Empty);
            TextBox show = TestUtil.Get<TextBox>(debug, "TxbShowSensorDebug");
            Assert.True(TestUtil.WaitFor(() => show.Text.Contains("Debug R 3012=AB"), 5000));

            List<string> captions = new List<string>();
            using (TestUtil.AnswerDialogs(captions, "OK", null))
            {
                // An empty value, and then a two-digit address, must each raise a 提示 dialog.
                TestUtil.Get<TextBox>(debug, "TxbWriteRegValue").Text = "";
                TestUtil.Call(debug, "BtnWriteReg_Click", null, EventArgs.Empty);
                TestUtil.Get<TextBox>(debug, "TxbReadRegAddr").Text = "30";
                TestUtil.Call(debug, "BtnReadReg_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "提示", "提示" }, captions);
        }

        [Fact]
        public void SettingWindowListsReaderPort()
        {
            // DispHideFunc opens the connection settings window. The reader's port is expected as
            // a /dev/ttyACM device, with 115200 selected.
            TestUtil.Call(Form, "DispHideFunc");
            FormConnectSetting setting = TestUtil.Get<FormConnectSetting>(Form, "SettingForm");
            Application.DoEvents();
            ComboBox ports = TestUtil.Get<ComboBox>(setting, "CobSelectUart");
            Assert.Contains(ports.Items.Cast<object>(), item => item.ToString().Contains("/dev/ttyACM"));
            Assert.Equal("115200", TestUtil.Get<ComboBox>(setting, "CobDeviceBaudRate").Text);
        }

        [Fact]
        public void RoiSelectionIsWrittenClosedAndTooSmallIsRefused()
        {
            Control pan = TestUtil.Get<Control>(Form, "PanImage");
            // Enters ROI mode, presses at (20,20) and drags to (x1,y1). The rectangle drawn during
            // the drag must put a lime pixel at the press point. The double click then sends the
            // selection.
            Action<int, int> select = (x1, y1) =>
            {
                TestUtil.Click(Form, "BtnImageRoiSet", "BtnImageRoiSet_MouseClick");
                TestUtil.Call(Form, "PanImage_MouseDown", pan, new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                TestUtil.Call(Form, "PanImage_MouseMove", pan, new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
                Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)pan.BackgroundImage).GetPixel(20, 20).ToArgb());
                TestUtil.Call(Form, "PanImage_MouseUp", pan, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                TestUtil.Call(Form, "PanImage_DoubleClick", pan, EventArgs.Empty);
            };
            select(120, 100);
            Assert.True(Shows(() => (Para(0xD8) & 1) == 1 && Text("LabImageROIMode") == "打开"));
            // For the drag from (20,20) to (120,100), bytes 0xD4..0xD7 must be (40+380)/8 = 52,
            // (40+160)/8 = 25, 202/8 = 25 and 162/8 = 20.
            Assert.Equal(new byte[] { (40 + 380) / 8, (40 + 160) / 8, 202 / 8, 162 / 8 }, Form.DeviceParaRead.Skip(0xD4).Take(4).ToArray());

            TestUtil.Call(Form, "BtnImageRoiCancel_Click", null, EventArgs.Empty);
            Assert.True(Shows(() => (Para(0xD8) & 1) == 0 && Text("LabImageROIMode") == "关闭"));

            List<string> captions = new List<string>();
            using (TestUtil.AnswerDialogs(captions, "OK", null))
            {
                // A 10x10 drag is too small. It must raise one 提示 dialog, and byte 0xD6 keeps 25
                // from the earlier selection.
                select(30, 30);
            }
            Assert.Equal(new[] { "提示" }, captions);
            TestUtil.Settle(Form);
            Assert.Equal(202 / 8, Para(0xD6));

            TestUtil.Click(Form, "BtnImageRoiSet", "BtnImageRoiSet_MouseClick");
            Refresh();
            // A right click after entering ROI mode and a read-back must leave selection mode.
            TestUtil.Call(Form, "PanImage_MouseClick", pan, new MouseEventArgs(MouseButtons.Right, 1, 50, 50, 0));
            Assert.False(TestUtil.Get<bool>(Form, "IsSelectRoi"));
        }

        [Fact]
        public void TemplatesStoreRecallAndCycleWithTheirLight()
        {
            int[] light = { 0, 50, 90 };
            List<string> captions = new List<string>();
            Action<int, int, int, int> sliders = (l, exp, gain, led) =>
            {
                TestUtil.Get<TrackBar>(Form, "TrbWhileLight").Value = l;
                TestUtil.Get<TrackBar>(Form, "TrbExpTime").Value = exp;
                TestUtil.Get<TrackBar>(Form, "TrbGlbGain").Value = gain;
                TestUtil.Get<TrackBar>(Form, "TrbExtraLED").Value = led;
            };
            for (int t = 1; t <= 3; t++)
            {
                sliders(light[t - 1], 90 + t, 20 + t, 30 + t);
                using (TestUtil.AnswerDialogs(captions, "OK", null))
                {
                    // A left click on save button t stores the current sliders as template t. Each
                    // save is answered with one OK dialog.
                    TestUtil.Call(Form, "BtnSavePara" + t + "_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                }
                // Template t lands at 0xF0+t (gain), 0xF3+t (exposure), 0xF6+t (white light from
                // percent times 2.55, so 50 gives 127 and 90 gives 229) and 0xF9+t (extra LED).
                Assert.True(Shows(() => Para(0xF6 + t) == (byte)(light[t - 1] * 2.55) && Para(0xF3 + t) == 90 + t
                    && Para(0xF0 + t) == 20 + t && Para(0xF9 + t) == 30 + t));
                TestUtil.Settle(Form);
            }
            Assert.Equal(3, captions.Count);

            sliders(1, 1, 1, 1);
            // A right click recalls template 2 into the sliders and sends it. After that, byte
            // 0x04 reads 127, 0xC8 reads 22 and 0x15 reads 32.
            TestUtil.Call(Form, "BtnSavePara2_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.Equal(new[] { 50, 92, 22, 32 }, new[] { "TrbWhileLight", "TrbExpTime", "TrbGlbGain", "TrbExtraLED" }.Select(n => TestUtil.Get<TrackBar>(Form, n).Value));
            Assert.True(Shows(() => Para(0x04) == 127 && Para(0xC8) == 22 && Para(0x15) == 32), Para(0x04) + " " + Para(0xC8) + " " + Para(0x15));
            TestUtil.Settle(Form);

            TestUtil.Get<CheckBox>(Form, "ChbEnableModeCustom").Checked = true;
            // Custom mode sets the low two bits of 0xF0 to 1. Each PC trigger then uses the next
            // template, whose number shows in LabCurrentModeNum.
            Assert.True(Shows(() => (Para(0xF0) & 3) == 1));
            int level = -1;
            for (int t = 1; t <= 3; t++)
            {
                int count = TestUtil.Get<int>(Form, "DecodeSuccessCount");
                TestUtil.Click(Form, "BtnTrigTypeByPC", "BtnTrigTypeByPC_MouseClick");
                Assert.True(Shows(() => TestUtil.Get<int>(Form, "DecodeSuccessCount") > count && Text("LabCurrentModeNum") == t.ToString()));
                TestUtil.Settle(Form);
                Assert.Equal(t.ToString(), Text("LabCurrentModeNum"));
                // The pixel at (4,120) must get brighter by more than 20 at each step, because the
                // templates use white light at 0, 50 and 90%.
                int now = ((Bitmap)TestUtil.Get<Panel>(Form, "PanImage").BackgroundImage).GetPixel(4, 120).R;
                Assert.True(now > level + 20, now + " after " + level);
                level = now;
            }
            Assert.Equal("100.0%", Text("LabDecodeProportion"));
            TestUtil.Get<CheckBox>(Form, "ChbEnableModeCustom").Checked = false;
            Assert.True(Shows(() => (Para(0xF0) & 3) == 0));
        }

        [Fact]
        public void LightTogglesAndBaudRateReachReaderAndShowInState()
        {
            // Each click toggles a light. For red, bits 0x30 of byte 0 go to 0 (关闭) and back to
            // 0x10 (正常). For white, bits 0x0C go to 0 and back to 0x04, and the label shows the
            // brightness.
            TestUtil.Call(Form, "PanRedLight_Click", null, EventArgs.Empty);
            Assert.True(Shows(() => (Para(0) & 0x30) == 0 && Text("LabRedLightState") == "关闭"));
            TestUtil.Call(Form, "PanWhiteLight_Click", null, EventArgs.Empty);
            Assert.True(Shows(() => (Para(0) & 0x0C) == 0 && Text("LabWhiteLightState") == "关闭:0%"));
            TestUtil.Call(Form, "PanRedLight_Click", null, EventArgs.Empty);
            Assert.True(Shows(() => (Para(0) & 0x30) == 0x10 && Text("LabRedLightState") == "正常"));
            TestUtil.Call(Form, "PanWhiteLight_Click", null, EventArgs.Empty);
            Assert.True(Shows(() => (Para(0) & 0x0C) == 0x04 && Text("LabWhiteLightState") == "正常:51%"));

            ComboBox baud = TestUtil.Get<ComboBox>(Form, "CobBaudrateSet");
            baud.SelectedIndex = baud.Items.IndexOf("9600");
            // The baud rate is stored as rate/100, low byte in 0x2A and high byte in 0x2B. 9600
            // gives 96 = 0x0060, and 115200 gives 1152 = 0x0480.
            Assert.True(Shows(() => Para(0x2A) == 0x60 && Para(0x2B) == 0 && Text("LabBaudrateState") == "9600"));
            TestUtil.Settle(Form);
            baud.SelectedIndex = baud.Items.IndexOf("115200");
            Assert.True(Shows(() => Para(0x2A) == 0x80 && Para(0x2B) == 0x04 && Text("LabBaudrateState") == "115200"));
        }

        [Fact]
        public void SavedValueOutlivesRestartAndUserCopyComesBack()
        {
            SetGain(44);
            TestUtil.Click(Form, "BtnSaveNow", "BtnSaveNow_MouseClick");
            TestUtil.Settle(Form);
            List<string> log = TestUtil.StateLog(Form);
            // A gain saved into the reader must survive a restart: after the drop and relink, the
            // slider reads 44.
            TestUtil.Click(Form, "BtnRestartDevice", "BtnRestartDevice_MouseClick");
            TestUtil.WaitRelink(Form, log, TestUtil.WaitDrop(log, 0));
            Assert.Equal(44, TestUtil.Get<TrackBar>(Form, "TrbGlbGain").Value);

            // The user copy is taken at gain 44. Restoring it after the gain is set to 50,
            // confirmed once with 提示, must bring 0xC8 back to 44.
            TestUtil.Click(Form, "BtnSaveToUser", "BtnSaveToUser_MouseClick");
            TestUtil.Settle(Form);
            SetGain(50);
            TestUtil.Settle(Form);
            List<string> captions = new List<string>();
            using (TestUtil.AnswerDialogs(captions, "Yes", null))
            {
                TestUtil.Click(Form, "BtnRecoverUser", "BtnRecoverUser_MouseClick");
            }
            Assert.Equal(new[] { "提示" }, captions);
            Assert.True(Shows(() => Para(0xC8) == 44));
        }

        [Fact]
        public void ImageOptionsAndSizeReachReaderAndNextImageHasTheSize()
        {
            string[] boxes = { "ChbImageMirror", "ChbImageInverse", "ChbContrastEnhance", "ChbEqualizeHist" };
            // Mirror, inverse, contrast and equalize map to bits 0x01, 0x04, 0x08 and 0x20 of byte
            // 9. Turning all four on and then off must leave 0x2D, their sum, clear.
            int[] bits = { 0x01, 0x04, 0x08, 0x20 };
            foreach (bool on in new[] { true, false })
            {
                for (int i = 0; i < boxes.Length; i++)
                {
                    TestUtil.Get<CheckBox>(Form, boxes[i]).Checked = on;
                    Assert.True(Shows(() => ((Para(9) & bits[i]) != 0) == on));
                    TestUtil.Settle(Form);
                }
            }
            Assert.Equal(0, Para(9) & 0x2D);

            ComboBox size = TestUtil.Get<ComboBox>(Form, "CobImageSizeSel");
            Panel image = TestUtil.Get<Panel>(Form, "PanImage");
            // Size index 0 sets the low nibble of 0x1F to 1 and gives 752x480 images. Index 1 sets
            // it to 2 and gives 376x240.
            size.SelectedIndex = 0;
            Assert.True(Shows(() => (Para(0x1F) & 0x0F) == 1 && image.BackgroundImage.Size == new Size(752, 480)));
            TestUtil.Settle(Form);
            size.SelectedIndex = 1;
            Assert.True(Shows(() => (Para(0x1F) & 0x0F) == 2 && image.BackgroundImage.Size == new Size(376, 240)));
        }

        [Fact]
        public void DpmModeAndTimeoutReachReaderAndAutoTrainingSteps()
        {
            TestUtil.Call(Form, "dPM高级设置ToolStripMenuItem_Click", null, EventArgs.Empty);
            FormDPM_Advance dpm = TestUtil.Get<FormDPM_Advance>(Form, "FormDPM_AdvanceSetting");
            TestUtil.Get<RadioButton>(dpm, "RdbDpmMode4").Checked = true;
            // DPM mode 4 is stored in the low nibble of 0xC9.
            Assert.True(Shows(() => (Para(0xC9) & 0x0F) == 4));
            TestUtil.Settle(Form);
            TextBox timeout = TestUtil.Get<TextBox>(dpm, "TxbDecodeTimeout");
            timeout.Text = "50";
            TestUtil.Call(dpm, "BtnDecodeTimeout_Click", null, EventArgs.Empty);
            Assert.True(Shows(() => Para(0xC1) == 50));
            TestUtil.Call(dpm, "BtnDecodeTimeout_Click", null, EventArgs.Empty);
            // A timeout of 50 is written to 0xC1. A timeout of 300 is refused with one 提示 dialog,
            // and 0xC1 keeps 50.
            timeout.Text = "300";
            List<string> captions = new List<string>();
            using (TestUtil.AnswerDialogs(captions, "OK", null))
            {
                TestUtil.Call(dpm, "BtnDecodeTimeout_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "提示" }, captions);
            TestUtil.Settle(Form);
            Assert.Equal(50, Para(0xC1));

            TestUtil.Call(dpm, "BtnAutoSelect_Click", null, EventArgs.Empty);
            // Auto select must step the mode through 1 and then 2. It is clicked a second time at
            // the end.
            Assert.True(Shows(() => (Para(0xC9) & 0x0F) == 1));
            Assert.True(Shows(() => (Para(0xC9) & 0x0F) == 2));
            TestUtil.Call(dpm, "BtnAutoSelect_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void StatePrefixIsWrittenAndLongHoldTimeRefused()
        {
            TestUtil.Call(Form, "连接ToolStripMenuItem_Click", null, EventArgs.Empty);
            ExtraState state = TestUtil.Get<ExtraState>(Form, "FormExtraState");
            TestUtil.Get<RadioButton>(state, "RdbAlowChange").Checked = true;
            TextBox prefix = TestUtil.Get<TextBox>(state, "TxbDataPrefix");
            prefix.Text = "AB";
            TestUtil.Call(state, "BtnDataPrefix_Click", null, EventArgs.Empty);
            // The prefix is written from 0x63 onward, one byte per character, with a 0 after the
            // last one.
            Assert.True(Shows(() => Para(0x63) == 'A' && Para(0x64) == 'B' && Para(0x65) == 0));
            TestUtil.Settle(Form);
            TestUtil.Get<TextBox>(state, "TxbDataSuffix").Text = "XY";
            TestUtil.Call(state, "BtnDataSuffix_Click", null, EventArgs.Empty);
            TestUtil.Settle(Form);
            // A 15-character prefix is sent. The later read-back must show it whole.
            prefix.Text = "ABCDEFGHIJKLMNO";
            TestUtil.Call(state, "BtnDataPrefix_Click", null, EventArgs.Empty);

            TestUtil.Get<TextBox>(state, "TxbTrigKeepTime").Text = "30000";
            List<string> captions = new List<string>();
            using (TestUtil.AnswerDialogs(captions, "OK", null))
            {
                // A hold time of 30000 must be refused with exactly one dialog.
                TestUtil.Call(state, "BtnTrigKeepTime_Click", null, EventArgs.Empty);
            }
            Assert.Single(captions);
            prefix.Text = "";
            // The box is emptied and refresh mode selected. The prefix and suffix must then reload
            // from the reader, and byte 6 is expected to read 10.
            TestUtil.Get<RadioButton>(state, "RdbFleshData").Checked = true;
            Assert.True(Shows(() => prefix.Text == "ABCDEFGHIJKLMNO" && TestUtil.Get<TextBox>(state, "TxbDataSuffix").Text == "XY"));
            Assert.Equal(10, Para(6));
        }

        [Fact]
        public void SavedImagesGoIntoTheChosenFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dpmtool-images");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(dir);
            // The save folder is set directly on the private field.
            typeof(FormMain).GetField("ImageSaveFolderPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, dir);
            // Ctrl+Shift+D makes the save-image box visible. While it is checked, images must be
            // saved into the chosen folder under digits-only .jpg names, and none beside that
            // folder named after it.
            TestUtil.Call(Form, "FormMain_KeyDown", null, new KeyEventArgs(Keys.D | Keys.Control | Keys.Shift));
            CheckBox save = TestUtil.Get<CheckBox>(Form, "ChbSaveImage");
            Assert.True(save.Visible);
            save.Checked = true;
            Assert.True(Shows(() => Directory.GetFiles(dir).Length >= 3));
            save.Checked = false;
            Assert.All(Directory.GetFiles(dir), f => Assert.Matches(@"^\d+\.jpg$", Path.GetFileName(f)));
            Assert.DoesNotContain(Directory.GetFiles(Path.GetTempPath()), f => Path.GetFileName(f).StartsWith("dpmtool-images"));
        }
    }
}
