/*
 * Starts a simulated reader in keyboard mode and checks three things about the debug-mode button:
 * it links the reader, a second click drops the link, and a third click links again. It then
 * checks that the link follows a reader restarted under another name. A state log is taken before
 * each step so that WaitDrop and WaitRelink look only at changes after a known count. CloseMain
 * and StopReader run in finally, so no window or process is left for later tests.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
using 合杰DPM设备配置工具Winform;

namespace DpmTool.Tests
{
    public class KeyboardLinkTests
    {
        [Fact]
        public void DebugKeyLinksKeyboardReaderAndLinkFollowsTheReader()
        {
            Process reader = TestUtil.StartReader("--keyboard KB-0001");
            FormMain form = TestUtil.ShowMain();
            Label state = TestUtil.Get<Label>(form, "LabDeviceState");
            try
            {
                // The condition is never true, so this waits the full 3 s, which shows that no
                // link forms without the button.
                TestUtil.WaitFor(() => false, 3000);
                Assert.Equal("未连接", state.Text);

                TestUtil.Click(form, "BtnOpenDebugMode", "BtnOpenDebugMode_Click");
                Assert.True(TestUtil.WaitFor(() => state.Text.StartsWith("已连接(") && !form.UpdateAdjState, 15000));

                List<string> log = TestUtil.StateLog(form);
                TestUtil.Click(form, "BtnOpenDebugMode", "BtnOpenDebugMode_Click");
                int dropped = TestUtil.WaitDrop(log, 0);
                // Waits 5 s more to show that the dropped link does not come back by itself.
                TestUtil.WaitFor(() => false, 5000);
                Assert.False(form.DpmDevice.IsConnect());

                TestUtil.Click(form, "BtnOpenDebugMode", "BtnOpenDebugMode_Click");
                TestUtil.WaitRelink(form, log, dropped);

                TestUtil.Settle(form);
                // The log length after settling marks where the drop caused by stopping the reader
                // is looked for.
                int linked = log.Count;
                TestUtil.StopReader(reader);
                dropped = TestUtil.WaitDrop(log, linked);
                // A new reader process with a different name must still be linked again.
                reader = TestUtil.StartReader("KB-0002");
                TestUtil.WaitRelink(form, log, dropped);
            }
            finally
            {
                TestUtil.CloseMain(form);
                TestUtil.StopReader(reader);
            }
        }
    }
}
