/*
 * Runs FormMain as the main window on an STA thread, with visual styles on and GDI text rendering
 * as the control default.
 */
using System;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
