using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace DpmTool.Tests
{
    static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, All).Invoke(obj, args);
        }

        public static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, All).GetValue(obj);
        }

        public static bool WaitFor(Func<bool> cond, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                if (cond())
                {
                    return true;
                }
                System.Threading.Thread.Sleep(20);
            }
            return cond();
        }
    }
}
