/*
 * Dialog that captures one key combination. It stores the combination as a modifier bitmask in
 * AddonKey.flag_keycode and a one-byte key code in AddonKey.addon_keycode, and shows it as text in
 * LabPressKeyDisp. With KeyPreview on, the form's KeyDown passes each key to KeyDownProcess and
 * marks it handled, and PreviewKeyDown lets the arrow keys reach KeyDown too. OK closes and keeps
 * the captured values, Cancel zeroes them before closing, and Reset zeroes them while the dialog
 * stays open. Because the values live in static fields of AddonKey rather than in the form, they
 * remain after the form closes.
 */
using System;
using System.Windows.Forms;
using 合杰DPM设备配置工具Winform.CMD_Tool;
using System.Security.AccessControl;

namespace 二维扫描引擎配置工具 {
    /// <summary>
    /// 附加键设置窗口
    /// </summary>
    public partial class AddonKeySet : Form {
        public AddonKeySet() {
            InitializeComponent();
        }

        // *** Load ***
        private void AddonKeySet_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Key code and modifiers of the last KeyDown seen. A held key repeats KeyDown with the same
        /// code, and only the first one is processed. The same key pressed again right after release
        /// is also skipped until a different key or modifier comes between.
        /// </summary>
        private Keys LastKeyData;
        /// <summary>
        /// Rebuilds the display text and both AddonKey fields for a new combination, modifiers
        /// first and then the main key. For example, Ctrl+Shift+A gives flag 0x03, key code 4 and
        /// the text "Ctrl + Shift + A".
        /// </summary>
        private void KeyDownProcess(KeyEventArgs e) {
            if (LastKeyData != e.KeyData) {
                LabPressKeyDisp.Text = "";
                // Cleared so that modifier bits from the previous combination don't carry over.
                // Ctrl then sets bit 0 by assignment, and Shift and Alt OR in bits 1 and 2, so
                // Ctrl+Alt gives 0x05 and Shift alone gives 0x02.
                AddonKey.flag_keycode = 0;
                if ((e.Modifiers & Keys.Control) == Keys.Control) {
                    LabPressKeyDisp.Text = "Ctrl + ";
                    AddonKey.flag_keycode = 01;
                }
                if ((e.Modifiers & Keys.Shift) == Keys.Shift) {
                    LabPressKeyDisp.Text += "Shift + ";
                    AddonKey.flag_keycode |= 0x02;
                }
                if ((e.Modifiers & Keys.Alt) == Keys.Alt) {
                    LabPressKeyDisp.Text += "Alt + ";
                    AddonKey.flag_keycode |= 0x04;
                }
                // These range checks compare KeyCode, so the modifier bits in KeyData don't affect
                // which branch is taken.
                if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) {
                    // D1 to D9 have KeyValue 0x31 to 0x39, so subtracting 0x13 gives 0x1E to 0x26.
                    // D0 (0x30) would land before that run, so it is set to 0x27, which places it
                    // after 9.
                    AddonKey.addon_keycode = (byte)(e.KeyCode == Keys.D0 ? 0x27 : (e.KeyValue - 0x13));
                    LabPressKeyDisp.Text += e.KeyCode;
                } else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) {
                    // NumPad1 to NumPad9 are 0x61 to 0x69, and subtracting 8 gives 0x59 to 0x61.
                    // NumPad0 is given 0x62, which again places it after 9.
                    AddonKey.addon_keycode = (byte)(e.KeyCode == Keys.NumPad0 ? 0x62 : (e.KeyValue - 8));
                    LabPressKeyDisp.Text += e.KeyCode;
                } else if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) {
                    // A is 65, so A maps to 4 and Z (90) maps to 29 (0x1D).
                    AddonKey.addon_keycode = (byte)(e.KeyValue - 61);
                    LabPressKeyDisp.Text += e.KeyCode;
                } else if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12) {
                    // F1 is 112 and F12 is 123, so the function keys map to 58 to 69 (0x3A to
                    // 0x45).
                    AddonKey.addon_keycode = (byte)(e.KeyValue - 54);
                    LabPressKeyDisp.Text += e.KeyCode;
                } else {
                    // Keys outside those four ranges take fixed codes from this table, and any key
                    // not listed here falls through to default.
                    switch (e.KeyCode) {
                        case Keys.Back:
                            AddonKey.addon_keycode = 0x2A;
                            LabPressKeyDisp.Text += "Backspace";
                            break;
                        case Keys.Tab:
                            AddonKey.addon_keycode = 0x2b;
                            LabPressKeyDisp.Text += "Tab";
                            break;
                        case Keys.Enter:
                            AddonKey.addon_keycode = 0x28;
                            LabPressKeyDisp.Text += "Enter";
                            break;
                        case Keys.CapsLock:
                            AddonKey.addon_keycode = 0x39;
                            LabPressKeyDisp.Text += "CapsLock";
                            break;
                        case Keys.Escape:
                            AddonKey.addon_keycode = 0x29;
                            LabPressKeyDisp.Text += "Escape";
                            break;
                        case Keys.Space:
                            AddonKey.addon_keycode = 0x2c;
                            LabPressKeyDisp.Text += "Space";
                            break;
                        case Keys.PageUp:
                            AddonKey.addon_keycode = 0x4B;
                            LabPressKeyDisp.Text += "PageUp";
                            break;
                        case Keys.PageDown:
                            AddonKey.addon_keycode = 0x4E;
                            LabPressKeyDisp.Text += "PageDown";
                            break;
                        case Keys.End:
                            AddonKey.addon_keycode = 0x4D;
                            LabPressKeyDisp.Text += "End";
                            break;
                        case Keys.Home:
                            AddonKey.addon_keycode = 0x4A;
                            LabPressKeyDisp.Text += "Home";
                            break;
                        case Keys.Left:
                            AddonKey.addon_keycode = 0x50;
                            // Arrow keys are shown as arrow symbols, and the OEM punctuation keys
                            // below are shown padded with spaces.
                            LabPressKeyDisp.Text += "←";
                            break;
                        case Keys.Up:
                            AddonKey.addon_keycode = 0x52;
                            LabPressKeyDisp.Text += "↑";
                            break;
                        case Keys.Right:
                            AddonKey.addon_keycode = 0x4F;
                            LabPressKeyDisp.Text += "→";
                            break;
                        case Keys.Down:
                            AddonKey.addon_keycode = 0x51;
                            LabPressKeyDisp.Text += "↓";
                            break;
                        case Keys.Insert:
                            AddonKey.addon_keycode = 0x49;
                            LabPressKeyDisp.Text += "Insert";
                            break;
                        case Keys.Delete:
                            AddonKey.addon_keycode = 0x4c;
                            LabPressKeyDisp.Text += "Delete";
                            break;
                        case Keys.Multiply:
                            AddonKey.addon_keycode = 0x55;
                            LabPressKeyDisp.Text += "Keypad *";
                            break;
                        case Keys.Add:
                            AddonKey.addon_keycode = 0x57;
                            LabPressKeyDisp.Text += "Keypad +";
                            break;
                        case Keys.Subtract:
                            AddonKey.addon_keycode = 0x56;
                            LabPressKeyDisp.Text += "Keypad -";
                            break;
                        case Keys.Decimal:
                            AddonKey.addon_keycode = 0x63;
                            LabPressKeyDisp.Text += "Keypad .";
                            break;
                        case Keys.Divide:
                            AddonKey.addon_keycode = 0x54;
                            LabPressKeyDisp.Text += "Keypad /";
                            break;
                        case Keys.NumLock:
                            AddonKey.addon_keycode = 0x53;
                            LabPressKeyDisp.Text += "NumLock";
                            break;
                        case Keys.Scroll:
                            AddonKey.addon_keycode = 0x47;
                            LabPressKeyDisp.Text += "ScrollLock";
                            break;
                        case Keys.OemSemicolon:
                            AddonKey.addon_keycode = 0x33;
                            LabPressKeyDisp.Text += " ; ";
                            break;
                        case Keys.Oemplus:
                            AddonKey.addon_keycode = 0x2E;
                            LabPressKeyDisp.Text += " + ";
                            break;
                        case Keys.OemPipe:
                            AddonKey.addon_keycode = 0x31;
                            LabPressKeyDisp.Text += " \\ ";
                            break;
                        case Keys.OemMinus:
                            AddonKey.addon_keycode = 0x2d;
                            LabPressKeyDisp.Text += " - ";
                            break;
                        case Keys.OemQuotes:
                            AddonKey.addon_keycode = 0x34;
                            LabPressKeyDisp.Text += " ' ";
                            break;
                        case Keys.OemQuestion:
                            AddonKey.addon_keycode = 0x38;
                            LabPressKeyDisp.Text += " ? ";
                            break;
                        case Keys.Oemtilde:
                            AddonKey.addon_keycode = 0x35;
                            LabPressKeyDisp.Text += " ~ ";
                            break;
                        case Keys.OemOpenBrackets:
                            AddonKey.addon_keycode = 0x2f;
                            LabPressKeyDisp.Text += " { ";
                            break;
                        case Keys.OemCloseBrackets:
                            AddonKey.addon_keycode = 0x30;
                            LabPressKeyDisp.Text += " } ";
                            break;
                        case Keys.Oemcomma:
                            AddonKey.addon_keycode = 0x36;
                            LabPressKeyDisp.Text += " , ";
                            break;
                        case Keys.OemPeriod:
                            AddonKey.addon_keycode = 0x37;
                            LabPressKeyDisp.Text += " . ";
                            break;
                        // Any unlisted key, including a modifier pressed on its own, leaves key
                        // code 0 but keeps the modifier bits already set above.
                        default:   // 清除该键
                            AddonKey.addon_keycode = 0;
                            // Dropping the last three characters removes the trailing " + "
                            // joiner. For example, Ctrl alone (KeyCode ControlKey) leaves the text
                            // "Ctrl" with flag 0x01 and key code 0. With no modifiers the text is
                            // already empty, so the length check keeps Substring from getting a
                            // negative length.
                            LabPressKeyDisp.Text = (LabPressKeyDisp.Text.Length > 3 ? LabPressKeyDisp.Text.Substring(0, LabPressKeyDisp.Text.Length - 3) : "");
                            break;
                    }
                }

            }
            // Recorded on every call, including skipped repeats, so the check at the top always
            // compares against the KeyDown just before.
            LastKeyData = e.KeyData;
        }

        /// <summary>
        /// Runs for every key the form previews, whichever control has focus, since KeyPreview is
        /// set in the designer.
        /// </summary>
        private void AddonKeySet_KeyDown(object sender, KeyEventArgs e) {
            KeyDownProcess(e);
            // Marking the event handled keeps the focused control from also processing the key.
            e.Handled = true;
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            // Both fields are zeroed so that a cancelled dialog leaves no combination behind in
            // AddonKey.
            AddonKey.flag_keycode = 0;  // 取消监听
            AddonKey.addon_keycode = 0;  // 取消监听
            this.Close();
        }

        private void BtnReset_Click(object sender, EventArgs e) {
            // Clears the capture but leaves the dialog open. LastKeyData is kept, so the key
            // pressed last is not taken again until a different key is pressed.
            AddonKey.flag_keycode = 0;
            AddonKey.addon_keycode = 0;
            LabPressKeyDisp.Text = "Plesase input key";
        }

        private void BtnOk_Click(object sender, EventArgs e) {
            // The captured values are left as they are. Pressing OK before any key, or after
            // Reset, leaves whatever AddonKey already holds, which is zero after Reset.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs before KeyDown for each key press.
        /// </summary>
        private void AddonKeySet_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            // 判断按下的键 
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) {
                e.IsInputKey = true;
            }
        }
    }
}
