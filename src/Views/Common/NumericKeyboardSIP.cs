/*
 * Provides an on-screen numeric keypad that edits the text box holding focus in the form that
 * contains it. Digit and separator buttons go through SendChar and PostKeybdMessage, which insert
 * the character at the selection. The arrow, Del and Enter buttons go through keybd_event, which
 * moves the caret, deletes or moves focus. FocusedBox finds the target on every call, so the
 * keypad follows focus changes without keeping any state.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;

namespace CarroDeLaCompra.Views.Common
{
    /// <summary>
    /// Utility control for display a SIP numeric keyboard
    /// </summary>
	public partial class NumericKeyboardSIP : UserControl
	{
		public NumericKeyboardSIP()
		{
			InitializeComponent();

            // The separator button shows the current culture's separator, and
            // ButtonDecimal_MouseDown sends its first character. Under a culture that uses a
            // point, it types '.'.
            ButtonDecimal.Text = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            Button1.Font =
                Button2.Font =
                Button3.Font =
                Button4.Font =
                Button5.Font =
                Button6.Font =
                Button7.Font =
                Button8.Font =
                Button9.Font =
                Button0.Font =
                ButtonLeft.Font =
                ButtonRight.Font =
                ButtonDecimal.Font = UICommon.BiggerFont;

            ButtonDel.Font =
            ButtonEnter.Font = UICommon.BigFont;
		}
        #region Send simulated Keys

        private const int KEYEVENTF_KEYUP = 0x2;
        private const int KEYEVENTF_KEYDOWN = 0x0;

        // The phone's coredll.dll is not here, so its two keyboard calls edit the focused box of
        // this form instead: left, right, backspace and tab, and the typed characters.
        private void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo)
        {
            TextBox box = FocusedBox();
            // Key-up calls are ignored, so each down/up pair from a button acts once. Nothing
            // happens when no TextBox has focus.
            if (box == null || dwFlags == KEYEVENTF_KEYUP)
                return;
            switch (bVk)
            {
                case 0x25:
                    // Moving left collapses the selection one place before its start, clamped at
                    // 0.
                    box.Select(System.Math.Max(0, box.SelectionStart - 1), 0);
                    break;
                case 0x27:
                    // Moving right goes one place past the selection's end, clamped at the text
                    // length.
                    box.Select(System.Math.Min(box.TextLength, box.SelectionStart + box.SelectionLength + 1), 0);
                    break;
                case 0x08:
                    // With no selection, the character before the caret is selected so that
                    // clearing the selection deletes it. At position 0 nothing is deleted.
                    if (box.SelectionLength == 0 && box.SelectionStart > 0)
                        box.Select(box.SelectionStart - 1, 1);
                    box.SelectedText = string.Empty;
                    break;
                case 0x09:
                    // Moves forward to the next tab stop, including nested controls, and wraps to
                    // the first control after the last.
                    box.FindForm().SelectNextControl(box, true, true, true, true);
                    break;
            }
        }

        /// <summary>
        /// Only the key-down message carries the character; as NumericTextBox does, a separator
        /// is typed once.
        /// </summary>
        bool PostKeybdMessage(int hwnd, uint vKey, uint KeyStateFlags, uint cCharacters, uint[] pShiftStateBuffer, uint[] pCharacterBuffer)
        {
            TextBox box = FocusedBox();
            string key = ((char)pCharacterBuffer[0]).ToString();
            // Example: with "3,5" in the box, pressing ',' does nothing, while a digit is always
            // inserted in place of the selection.
            if (box != null && KeyStateFlags == 0x80 && (char.IsDigit(key[0]) || !box.Text.Contains(key)))
                box.SelectedText = key;
            return true;
        }

        private TextBox FocusedBox()
        {
            Control control = FindForm();
            // The walk follows ActiveControl through nested containers to the innermost focused
            // control. It yields null if there is no form or the focused control is not a TextBox.
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                control = ((ContainerControl)control).ActiveControl;
            return control as TextBox;
        }

        private void SendChar(char k)
        {
            uint[] sym = new uint[] { (uint)k };
            uint[] flg = new uint[] { (uint)0x00000080 };
            uint[] ups = new uint[] { 0x00020000 };
            int hnd = -1;
            // The down call carries the character. The second call, with the up flag and a zero
            // character, fails the 0x80 test and changes nothing.
            PostKeybdMessage(hnd, 0, (uint)0x00000080, 1, flg, sym);
            sym[0] = 0x00000000;
            PostKeybdMessage(hnd, 0, (uint)0x00020000, 1, ups, sym);
        }
        #endregion
        #region Event Handlers

        #region Numeric
        private void Button1_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('1');
        }

        private void Button2_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('2');
        }

        private void Button3_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('3');
        }

        private void ButtonLeft_MouseDown(object sender, MouseEventArgs e)
        {
            
            keybd_event(0x25, 0x0, KEYEVENTF_KEYDOWN, 0);
            keybd_event(0x25, 0x0, KEYEVENTF_KEYUP, 0);
        }
        
        private void Button4_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('4');
        }

        private void Button5_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('5');
        }

        private void Button6_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('6');
        }

        private void ButtonRight_MouseDown(object sender, MouseEventArgs e)
        {
            keybd_event(0x27, 0x0, KEYEVENTF_KEYDOWN, 0);
            keybd_event(0x27, 0x0, KEYEVENTF_KEYUP, 0);
        }

        private void Button7_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('7');
        }

        private void Button8_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('8');
        }

        private void Button9_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('9');
        }

        private void ButtonDel_MouseDown(object sender, MouseEventArgs e)
        {
            byte VK_sBackSpace = 0x08;
            keybd_event(VK_sBackSpace, 0x0, KEYEVENTF_KEYDOWN, 0);
            keybd_event(VK_sBackSpace, 0x0, KEYEVENTF_KEYUP, 0);
        }

        private void ButtonDecimal_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar(this.ButtonDecimal.Text[0]);
        }

        private void Button0_MouseDown(object sender, MouseEventArgs e)
        {
            SendChar('0');
        }

        #endregion

        private void ButtonEnter_MouseDown(object sender, MouseEventArgs e)
        {
            // Enter is sent as a tab, so confirming a value moves focus to the next field.
            keybd_event(0x09, 0x0, KEYEVENTF_KEYDOWN, 0);
            keybd_event(0x09, 0x0, KEYEVENTF_KEYUP, 0);
        }

        #endregion

    }
}
