/*
 * Adds itself to the given container, which then disposes it, and does all painting, background
 * included, in one buffered WM_PAINT pass.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform
{
    /// <summary>
    /// 双缓冲面板,每帧刷新图像不闪烁
    /// </summary>
    public class ImagePanel : Panel
    {
        public ImagePanel(IContainer container)
        {
            container.Add(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }
}
