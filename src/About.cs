using System;
using System.Windows.Forms;

namespace 合杰DPM设备配置工具Winform {
    public partial class About : Form {
        private FormMain FormParent;
        public About(FormMain parent) {
            InitializeComponent();
            FormParent = parent;
        }

        private void LabVersion_DoubleClick(object sender, EventArgs e) {
            // Double-clicking the version label calls DispHideFunc on the form that opened this
            // box.
            FormParent.DispHideFunc();
        }
        /// <summary>
        /// 打开官网
        /// </summary>
        private void PanBrameBex_Click(object sender, EventArgs e) {
            // Process.Start with a URL hands it to the shell, which opens the default browser.
            System.Diagnostics.Process.Start("http://www.scanner-vendor.example");
        }
    }
}
