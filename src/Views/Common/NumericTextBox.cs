/*
 * A text box that accepts only numeric keystrokes for the current culture and keeps the last
 * parsed number in Value. Whenever an edit stops parsing, it restores the text of that number.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace CarroDeLaCompra.Views.Common
{
	public class NumericTextBox : TextBox
	{

		#region Constructor

        public NumericTextBox()
        {
            Multiline = true;
            TextAlign = HorizontalAlignment.Right;
        }
        
        #endregion

        public double Value { get; private set; }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Digits and backspace pass. The culture's decimal separator, group separator and negative
        /// sign pass only if the text does not already hold them, so each can be typed at most
        /// once. Any other key is swallowed by setting Handled.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            string decimalSeparator = nfi.NumberDecimalSeparator;
            string groupSeparator = nfi.NumberGroupSeparator;
            string negativeSign = nfi.NegativeSign;


            string keyInput = e.KeyChar.ToString();

            if (Char.IsDigit(e.KeyChar))
            {
            }
            else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(groupSeparator) || keyInput.Equals(negativeSign))
            {
                if (Text.Contains(keyInput))
                    e.Handled = true;
            }
            else if (e.KeyChar != '\b')
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // A lone decimal separator counts as zero, so starting with it is not rejected. On a
            // parse failure the text is reset to Value and the caret goes to the end; e.g. with
            // Value 0, typing "-" alone fails to parse and the box shows "0".
            if (!String.IsNullOrEmpty(Text) && Text != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                try
                {

                    Value = double.Parse(Text);
                }
                catch
                {
                    Text = Value.ToString();
                    SelectionStart = TextLength;
                }
            }
            else
                Value = 0;

            base.OnTextChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Clearing a zero lets the user type over it; the clear re-runs OnTextChanged, which
            // keeps Value at 0.
            if (Value == 0)
                Text = string.Empty;
            else
                SelectionStart = Text.Length;

            base.OnGotFocus(e);
        }
    }
}
