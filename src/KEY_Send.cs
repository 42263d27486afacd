/*
 * Injects one Scroll Lock key event per call through the Win32 keybd_event function.
 * SpecialKey(true) sends the press and SpecialKey(false) the release, so callers pair them for one
 * full keystroke.
 */
using System;
using System.Runtime.InteropServices;

namespace KEY_Send_n
{
    public static class KEY_Send
    {
        const byte VK_SCROLL = 0x91;
        const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        /// <summary>
        /// 通过锁定键(Scroll Lock)指示灯通知键盘模式的设备进入调试模式
        /// </summary>
        public static void SpecialKey(bool isDown)
        {
            keybd_event(VK_SCROLL, 0, isDown ? 0 : KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
