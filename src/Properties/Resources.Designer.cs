namespace 合杰DPM设备配置工具Winform.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("合杰DPM设备配置工具Winform.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Logo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Logo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ImageBack
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ImageBack", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_mini_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_mini_normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_mini_highlight
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_mini_highlight", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_mini_down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_mini_down", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_max_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_max_normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_max_highlight
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_max_highlight", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_max_down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_max_down", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_restore_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_restore_normal", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_restore_highlight
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_restore_highlight", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_restore_down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_restore_down", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_close_disable
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_close_disable", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_close_highlight
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_close_highlight", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_close_down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_close_down", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 模型图片红灯亮白灯亮
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("模型图片红灯亮白灯亮", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 模型图片红灯亮白灯灭
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("模型图片红灯亮白灯灭", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 模型图片红灯灭白灯亮
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("模型图片红灯灭白灯亮", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 模型图片红灯灭白灯灭
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("模型图片红灯灭白灯灭", resourceCulture); }
        }
    }
}
