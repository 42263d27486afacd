/*
 * Test helpers drive the main WinForms window through reflection: they read private fields, call
 * private click handlers, and pump the message loop while polling a condition. A test opens the
 * form with ShowMain and attaches StateLog before it causes a disconnect. It then uses WaitDrop
 * and WaitRelink to follow the sequence of texts on the device-state label, and ends with
 * CloseMain, which waits for the data and connect threads before disposing every open form.
 * AnswerDialogs answers pop-up dialogs from a timer, and StartReader/StopReader run the program
 * named by DPM_READER under mono.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 合杰DPM设备配置工具Winform;

namespace DpmTool.Tests
{
    static class TestUtil
    {
        /// <summary>
        /// Only instance members of any visibility match, so Call and Get cannot reach static
        /// members, and an unknown name ends in a NullReferenceException.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, All).Invoke(obj, args);
        }

        public static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, All).GetValue(obj);
        }

        public static void Click(object form, string button, string handler)
        {
            // The handler is invoked directly, with the button as sender and a single left click
            // at (0,0), so no real mouse input is needed.
            Call(form, handler, Get<Control>(form, button), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        public static bool WaitFor(Func<bool> cond, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                // Pumping messages on each pass lets the form run its Invoke calls and timers
                // while the test thread waits, and Sleep(2) keeps the loop from spinning.
                Application.DoEvents();
                if (cond())
                {
                    return true;
                }
                Thread.Sleep(2);
            }
            // A last check after the deadline still counts a condition that became true during the
            // final sleep.
            return cond();
        }

        /// <summary>
        /// 等到又处理了三帧
        /// </summary>
        public static void Settle(FormMain form)
        {
            // The baseline is read first, so if it is 100 the wait ends once FrameCount reaches
            // 103.
            long frames = Get<long>(form, "FrameCount");
            Assert.True(WaitFor(() => Get<long>(form, "FrameCount") >= frames + 3, 20000));
        }

        /// <summary>
        /// 记下LabDeviceState先后显示的文字: 断开前刚取的一帧会立刻写回"已连接(ID)", 当前文字可能看不到未连接
        /// </summary>
        public static List<string> StateLog(FormMain form)
        {
            List<string> log = new List<string>();
            Label state = Get<Label>(form, "LabDeviceState");
            state.TextChanged += delegate { log.Add(state.Text); };
            return log;
        }

        /// <summary>
        /// 等记录中from之后出现未连接, 返回其后的位置
        /// </summary>
        public static int WaitDrop(List<string> log, int from)
        {
            int at = -1;
            // The lambda stores the index in at as a side effect, and returning at + 1 lets the
            // next search start past this entry.
            Assert.True(WaitFor(() => (at = log.IndexOf("未连接", from)) >= 0, 10000));
            return at + 1;
        }

        /// <summary>
        /// 等from之后重新连接: 连接时的"已连接", 其后一帧的"已连接(ID)", 回读完成
        /// </summary>
        public static void WaitRelink(FormMain form, List<string> log, int from)
        {
            Assert.True(WaitFor(() =>
            {
                // The later entry starting with "已连接(" is searched only from the first "已连接" found
                // after from.
                int link = log.IndexOf("已连接", from);
                return link >= 0 && log.Skip(link).Any(s => s.StartsWith("已连接(")) && !form.UpdateAdjState;
            }, 20000));
        }

        public static FormMain ShowMain()
        {
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void CloseMain(FormMain form)
        {
            // The stop flag is set before SemDataOk is released, so a thread woken by the release
            // sees it.
            typeof(FormMain).GetField("is_stop", All).SetValue(form, true);
            Get<Semaphore>(form, "SemDataOk").Release();
            form.DpmDevice.DestroyDevice();
            //数据线程和连接线程结束后才释放窗口, 等待时处理它们的Invoke
            Thread[] threads = { Get<Thread>(form, "ThreadDataProc"), Get<Thread>(form.DpmDevice, "ConnectThread") };
            Assert.True(WaitFor(() => threads.All(t => !t.IsAlive), 30000));
            // The forms are copied to a list because disposing a form changes OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
        }

        /// <summary>
        /// 对弹出的对话框按下按钮: MessageBox按caption应答, 文件对话框填入文件名后按Save/Open
        /// </summary>
        public static System.Windows.Forms.Timer AnswerDialogs(List<string> captions, string button, string fileName)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    string type = f.GetType().Name;
                    if (type == "MessageBoxForm")
                    {
                        // Each answered box's caption is recorded, so the caller can check which
                        // message boxes appeared.
                        captions.Add(f.Text);
                        Press(f, button);
                    }
                    else if (type == "DialogForm" && fileName != null)
                    {
                        // First throws if no ComboBox shows "default", and the button is Save for
                        // a "Save As" title, otherwise Open.
                        Controls(f).OfType<ComboBox>().First(c => c.Text == "default").Text = fileName;
                        Press(f, f.Text == "Save As" ? "Save" : "Open");
                    }
                }
            };
            timer.Start();
            return timer;
        }

        static void Press(Form f, string text)
        {
            Controls(f).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Depth-first recursion yields each control before its descendants.
        /// </summary>
        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c))
                {
                    yield return child;
                }
            }
        }

        public static Process StartReader(string args)
        {
            // The reader path is quoted so spaces survive, while args are appended as given.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Environment.GetEnvironmentVariable("DPM_READER") + "\" " + args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process reader = Process.Start(info);
            // Reading asynchronously drains the redirected output so the child never blocks on a
            // full pipe, and the lines are discarded.
            reader.OutputDataReceived += delegate { };
            reader.BeginOutputReadLine();
            return reader;
        }

        public static void StopReader(Process reader)
        {
            // SIGTERM lets the reader end on its own, and the following wait gives up after 5 s
            // without checking the result.
            Process.Start("kill", "-TERM " + reader.Id).WaitForExit();
            reader.WaitForExit(5000);
        }
    }
}
