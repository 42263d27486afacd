/*
 * Covers what the tool does without a reader: saving and opening a cfg file, dragging the
 * gray-enhance curve, charting decode times, and the command tool's addon key, along with its
 * command and ACK helpers. Each UI test opens the main form through TestUtil, calls private
 * handlers by name, and closes the form in finally. That way a failed assert does not leave
 * windows open for the following tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using 合杰DPM设备配置工具Winform;

namespace DpmTool.Tests
{
    /// <summary>
    /// 不需要设备的功能
    /// </summary>
    public class LocalJobTests
    {
        [Fact]
        public void SavedCfgOpensBackAndBadCrcIsRefused()
        {
            FormMain form = TestUtil.ShowMain();
            string path = Path.Combine(Path.GetTempPath(), "dpmtool-test.cfg");
            File.Delete(path);
            List<string> captions = new List<string>();
            // Dialogs that appear while this timer runs are answered, and their captions are
            // collected. An empty list later means no dialog was shown.
            Timer timer = TestUtil.AnswerDialogs(captions, "OK", path);
            try
            {
                form.DeviceParaRead[0xC8] = 77;
                form.DeviceParaRead[0x11] = 99;
                TestUtil.Call(form, "保存设置ToolStripMenuItem_Click", null, EventArgs.Empty);
                // The file is 0x40 + 256 bytes: a 64-byte head, then the 256 parameter bytes. The
                // same 0x40 offset is used below to find byte 0xC8 inside the file.
                Assert.Equal(0x40 + 256, new FileInfo(path).Length);

                // The parameters are cleared first, so the values checked next can only have come
                // from the file.
                Array.Clear(form.DeviceParaRead, 0, 256);
                TestUtil.Call(form, "打开配置ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(77, form.DeviceParaRead[0xC8]);
                // Byte 0xC8 is expected on the gain slider and byte 0x11 on the exposure slider.
                Assert.Equal(77, TestUtil.Get<TrackBar>(form, "TrbGlbGain").Value);
                Assert.Equal(99, TestUtil.Get<TrackBar>(form, "TrbExpTime").Value);
                Assert.Empty(captions);

                byte[] file = File.ReadAllBytes(path);
                // Flipping one stored parameter byte breaks the file's check value. Opening must
                // then show a 错误 dialog and leave the parameters untouched: 0xC8 stays 1.
                file[0x40 + 0xC8] ^= 0xFF;
                File.WriteAllBytes(path, file);
                form.DeviceParaRead[0xC8] = 1;
                TestUtil.Call(form, "打开配置ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "错误" }, captions);
                Assert.Equal(1, form.DeviceParaRead[0xC8]);
            }
            finally
            {
                timer.Dispose();
                TestUtil.CloseMain(form);
            }
        }

        [Fact]
        public void DraggedKneeIsWrittenAndRecoverRestoresCurve()
        {
            FormMain form = TestUtil.ShowMain();
            try
            {
                byte[] para = form.DeviceParaRead;
                // Bytes 0xDC..0xDF hold the two knee points of the curve, here (70,40) and
                // (180,240).
                para[0xDC] = 70; para[0xDD] = 40; para[0xDE] = 180; para[0xDF] = 240;
                FormAdvanceImgProc proc = new FormAdvanceImgProc(form);
                proc.Show();
                Application.DoEvents();
                Chart chart = TestUtil.Get<Chart>(proc, "ChartGrayEnhance");
                // A move with no button held, at (117,232), hovers the first knee point before it
                // is dragged.
                TestUtil.Call(proc, "ChartGrayEnhance_MouseMove", chart, new MouseEventArgs(MouseButtons.None, 0, 117, 232, 0));
                TestUtil.Call(proc, "ChartGrayEnhance_MouseMove", chart, new MouseEventArgs(MouseButtons.Left, 0, 137, 202, 0));
                TestUtil.Call(proc, "ChartGrayEnhance_MouseUp", chart, new MouseEventArgs(MouseButtons.Left, 1, 137, 202, 0));
                // Dragging 20 px right and 30 px up from the hover position adds 20 and 30, so the
                // first knee becomes (90,70). The second knee stays (180,240).
                Assert.Equal(new byte[] { 90, 70, 180, 240 }, para.Skip(0xDC).Take(4).ToArray());
                TestUtil.Call(proc, "ChartGrayEnhance_MouseMove", chart, new MouseEventArgs(MouseButtons.Left, 0, 20, 300, 0));
                TestUtil.Call(proc, "ChartGrayEnhance_MouseUp", chart, new MouseEventArgs(MouseButtons.Left, 1, 20, 300, 0));
                // A drag far left and down clamps the point to (0,0). The next drag, far right and
                // up, clamps it to (255,255).
                Assert.Equal(new byte[] { 0, 0 }, para.Skip(0xDC).Take(2).ToArray());
                TestUtil.Call(proc, "ChartGrayEnhance_MouseMove", chart, new MouseEventArgs(MouseButtons.Left, 0, 400, 0, 0));
                TestUtil.Call(proc, "ChartGrayEnhance_MouseUp", chart, new MouseEventArgs(MouseButtons.Left, 1, 400, 0, 0));
                Assert.Equal(new byte[] { 255, 255 }, para.Skip(0xDC).Take(2).ToArray());

                // Recover brings back the values the window opened with, both in the parameters
                // and in the chart point at index 1.
                TestUtil.Call(proc, "BtnRecover_Click", null, EventArgs.Empty);
                Assert.Equal(new byte[] { 70, 40, 180, 240 }, para.Skip(0xDC).Take(4).ToArray());
                Assert.Equal(70, chart.Series[0].Points[1].XValue);
                Assert.Equal(40, chart.Series[0].Points[1].YValues[0]);
            }
            finally
            {
                TestUtil.CloseMain(form);
            }
        }

        [Fact]
        public void DecodeTimesAreChartedAndHoveredPointTurnsRed()
        {
            FormMain form = TestUtil.ShowMain();
            try
            {
                Chart chart = TestUtil.Get<Chart>(form, "ChartDecodeTime");
                for (uint i = 1; i <= 25; i++)
                {
                    // Decode times 10, 20, …, 250 are queued.
                    TestUtil.Call(form, "UpdateQueueValue", i * 10);
                }
                // Only the newest 20 of the 25 values are kept, which is 60..250. Their average is
                // (60+250)/2 = 155 and their maximum is 250.
                Assert.Equal(20, chart.Series[0].Points.Count);
                Assert.Equal("155", TestUtil.Get<Label>(form, "LabAveDecodeTime").Text);
                Assert.Equal("250", TestUtil.Get<Label>(form, "LabMaxDecodeTime").Text);

                HitTestResult hit = null;
                // The chart is scanned in 2-pixel steps until HitTest lands on a data point,
                // because where the points are drawn depends on the layout.
                for (int x = 0; x < chart.Width && hit == null; x += 2)
                {
                    for (int y = 0; y < chart.Height && hit == null; y += 2)
                    {
                        HitTestResult res = chart.HitTest(x, y);
                        if (res.ChartElementType == ChartElementType.DataPoint)
                        {
                            hit = res;
                        }
                    }
                }
                Assert.NotNull(hit);
                // A tooltip request for the hit point must return its value followed by ms, and
                // must turn that point red.
                ToolTipEventArgs args = new ToolTipEventArgs(0, 0, "", hit);
                TestUtil.Call(form, "ChartDecodeTime_GetToolTipText", chart, args);
                DataPoint point = chart.Series[0].Points[hit.PointIndex];
                Assert.Equal(point.YValues[0] + "ms", args.Text);
                Assert.Equal(System.Drawing.Color.Red, point.Color);
            }
            finally
            {
                TestUtil.CloseMain(form);
            }
        }

        [Fact]
        public void CmdToolIsOffUnlinkedAndTakesCaughtAddonKey()
        {
            FormMain form = TestUtil.ShowMain();
            Timer timer = new Timer();
            try
            {
                TestUtil.Call(form, "命令配置工具ToolStripMenuItem_Click", null, EventArgs.Empty);
                Form tool = TestUtil.Get<Form>(form, "FormCMD_Tool");
                Application.DoEvents();
                // With no reader linked, the send button must stay disabled.
                Assert.False(TestUtil.Get<Button>(tool, "BtnSend").Enabled);
                TestUtil.Get<TextBox>(tool, "TxbType").Text = "09";
                TestUtil.Get<TextBox>(tool, "TxbAddr").Text = "0010";
                timer.Interval = 200;
                // BtnAddonKey_Click waits for the AddonKeySet dialog to close. The timer still
                // fires while it waits, finds the dialog, presses Ctrl+Shift+A in it and confirms.
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "AddonKeySet").ToList())
                    {
                        TestUtil.Call(f, "AddonKeySet_KeyDown", f, new KeyEventArgs(Keys.A | Keys.Control | Keys.Shift));
                        TestUtil.Call(f, "BtnOk_Click", null, EventArgs.Empty);
                    }
                };
                timer.Start();
                TestUtil.Call(tool, "BtnAddonKey_Click", null, EventArgs.Empty);
                // The caught key combination becomes the data bytes 03 04. The byte after the type
                // is the data length: 02 here, and 01 for the one-byte data further down. The
                // address 00 10 follows.
                Assert.Equal("03 04", TestUtil.Get<TextBox>(tool, "TxbData").Text);
                Assert.StartsWith("7E 00 09 02 00 10 03 04", TestUtil.Get<TextBox>(tool, "TxbCMD").Text);
            }
            finally
            {
                timer.Dispose();
                TestUtil.CloseMain(form);
            }
        }

        [Fact]
        public void SettingCommandIsBuiltWithItsCrcAndAckIsChecked()
        {
            // Byte layout as checked here: 7E 00, type, data length, a 16-bit address high byte
            // first, the data, and then two CRC bytes (9D D0).
            Assert.Equal(new byte[] { 0x7E, 0x00, 0x09, 0x01, 0x00, 0xCC, 0x01, 0x9D, 0xD0 },
                合杰DPM设备配置工具Winform.CMD_Tool.CMD_Tool.BuildCMD(0x09, 0x00CC, new byte[] { 0x01 }));
            using (FormMain form = new FormMain())
            {
                // The trigger command that FormMain keeps must equal a type 08 write of 01 to
                // address 0002.
                Assert.Equal(TestUtil.Get<byte[]>(form, "TrigCMD"),
                    合杰DPM设备配置工具Winform.CMD_Tool.CMD_Tool.BuildCMD(0x08, 0x0002, new byte[] { 0x01 }));
            }
            // The ACK is accepted with 0x01 at index 4 and refused once only that byte becomes
            // 0x00.
            byte[] ack = { 0x02, 0x00, 0x00, 0x01, 0x01, 0x23, 0x10 };
            Assert.True(合杰DPM设备配置工具Winform.CMD_Tool.CMD_Tool.CheckAck(ack, ack.Length));
            ack[4] = 0x00;
            Assert.False(合杰DPM设备配置工具Winform.CMD_Tool.CMD_Tool.CheckAck(ack, ack.Length));
        }
    }
}
