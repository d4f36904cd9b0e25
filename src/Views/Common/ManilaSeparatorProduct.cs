/*
 * Paints a dark grey bar with its Text in small white bold type, 5 px from the left and centred
 * vertically. Text is overridden only to invalidate, so a new title repaints at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CarroDeLaCompra.Views.Common
{
    /// <summary>
    /// A section-title bar inside a form.
    /// </summary>
    public class ManilaSeparatorProduct : Control
    {
        public ManilaSeparatorProduct()
        {
            // UserPaint hands all drawing to OnPaint, and ResizeRedraw repaints when the height
            // changes, because the text's vertical position depends on it.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.FromArgb(90, 89, 90));
            using (Font font = new Font(FontFamily.GenericSansSerif, 7F, FontStyle.Bold))
            {
                SizeF size = e.Graphics.MeasureString(Text, font);
                e.Graphics.DrawString(Text, font, Brushes.White, 5 * UICommon.ScreenFactor, (Height - size.Height) / 2);
            }
        }
    }
}
