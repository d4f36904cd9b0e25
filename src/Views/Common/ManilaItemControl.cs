/*
 * Draws a whole row in OnPaint, with no child controls. Each property setter stores its value and
 * calls Invalidate, so any change repaints the row. A paint clears to the back colour and centres
 * the image vertically at its own pixel size. It then right-aligns the left text and draws the
 * main and secondary lines from a fixed x of 45, cutting both so they end before the right-aligned
 * text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CarroDeLaCompra.Views.Common
{
    /// <summary>
    /// A single list-like row inside a form: image, main and secondary text, and a text at the right.
    /// </summary>
    public class ManilaItemControl : Control
    {
        private Image image;
        private string mainText;
        private string secondaryText;
        private string leftText;

        public ManilaItemControl()
        {
            // UserPaint leaves all drawing to OnPaint, and double buffering avoids flicker on each
            // repaint. ResizeRedraw repaints on a size change, because the layout is worked out
            // from Width and Height.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        public string MainText
        {
            get { return mainText; }
            set { mainText = value; Invalidate(); }
        }

        public string SecondaryText
        {
            get { return secondaryText; }
            set { secondaryText = value; Invalidate(); }
        }

        public string LeftText
        {
            get { return leftText; }
            set { leftText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            int factor = UICommon.ScreenFactor;
            if (image != null)
                e.Graphics.DrawImage(image, new Rectangle(5 * factor, (Height - image.Height) / 2, image.Width, image.Height));
            using (Font mainFont = new Font(FontFamily.GenericSansSerif, 10F))
            using (Font secondaryFont = new Font(FontFamily.GenericSansSerif, 8F))
            using (Brush secondaryBrush = new SolidBrush(Color.FromArgb(82, 81, 74)))
            {
                // right starts 5 px in from the edge and moves left by the measured width of the
                // left text. Example: with Width 240 and a left text 30 px wide, right is 205, so
                // each text line gets 205 − 45 = 160 px before it is cut with "...".
                int right = Width - 5 * factor;
                if (!string.IsNullOrEmpty(leftText))
                {
                    SizeF size = e.Graphics.MeasureString(leftText, mainFont);
                    right -= (int)size.Width;
                    e.Graphics.DrawString(leftText, mainFont, Brushes.Black, right, (Height - size.Height) / 2);
                }
                e.Graphics.DrawString(UICommon.SplitText(mainText, mainFont, right - 45 * factor), mainFont, Brushes.Black, 45 * factor, 5 * factor);
                e.Graphics.DrawString(UICommon.SplitText(secondaryText, secondaryFont, right - 45 * factor), secondaryFont, secondaryBrush, 45 * factor, 21 * factor);
            }
        }
    }
}
