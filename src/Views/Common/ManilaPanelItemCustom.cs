/*
 * List item drawing a main line and a smaller secondary line from the left plus a bold LeftText
 * aligned right, with both left texts wrapped to end where LeftText starts. The text origins are
 * static, shared by every instance and set by the first one constructed. Pressing the item always
 * lets the list scroll.
 */
using MichyPrima.ManilaDotNetSDK;
using System.Drawing;
using System.Windows.Forms;

namespace CarroDeLaCompra.Views.Common
{
    public class ManilaPanelItemCustom : ManilaPanelItemEligible
    {
        static Point mainTextPoint;
        static Point secondaryTextPoint;

        public string MainText { get; set; }
        public string SecondaryText { get; set; }
        public string LeftText { get; set; }

        public ManilaPanelItemCustom()
            : base()
        {
            Height = UICommon.ScreenIsVGA ? 75 : 37;
            LeftText = string.Empty;
            // A zero X marks the shared points as not yet computed, so only the first constructor
            // fills them from ScreenFactor.
            if (mainTextPoint.X == 0)
            {
                mainTextPoint = new Point(45 * UICommon.ScreenFactor, 5 * UICommon.ScreenFactor);
                secondaryTextPoint = new Point(45 * UICommon.ScreenFactor, 21 * UICommon.ScreenFactor);
            }
        }
        protected override void Paint(Graphics g, Rectangle bounds)
        {
            Point leftTextPoint;
            //Escribimos el texto de la izquierda
            using (Font fontLeftText = new Font("Helvetica Neue OTS", 11, FontStyle.Bold))
            {
                SizeF size = g.MeasureString(LeftText, fontLeftText);
                // LeftText sits 5 * ScreenFactor from the right edge, centred vertically; e.g.
                // width 240, ScreenFactor 1 and a 30-wide LeftText give X = 205, so the main text
                // wraps within 205 - 45 = 160 pixels.
                leftTextPoint = new Point(bounds.Width - (int)size.Width - 5*UICommon.ScreenFactor, (bounds.Height - (int)size.Height) / 2);
                using (SolidBrush brushMainText = new SolidBrush(MainTextColor))
                {
                    g.DrawString(LeftText, fontLeftText, brushMainText, leftTextPoint.X, leftTextPoint.Y);
                }
            }

          
            //El texto principal
            using (Font fontMainText = new Font("Helvetica Neue OTS", 10, FontStyle.Regular))
            {
                string splitMessageMainText = UICommon.SplitText(MainText, fontMainText, leftTextPoint.X-mainTextPoint.X);
                using (SolidBrush brushMainText = new SolidBrush(MainTextColor))
                {
                    g.DrawString(splitMessageMainText, fontMainText, brushMainText, mainTextPoint.X, mainTextPoint.Y);
                }
            }

            using (Font fontSecondaryText = new Font("Helvetica Neue OTS", 8, FontStyle.Regular))
            {
                string splitMessageSecondaryText = UICommon.SplitText(SecondaryText, fontSecondaryText, leftTextPoint.X - secondaryTextPoint.X);
                using (SolidBrush brushSecondaryText = new SolidBrush(SecondaryTextColor))
                {
                    g.DrawString(splitMessageSecondaryText, fontSecondaryText, brushSecondaryText, secondaryTextPoint.X, secondaryTextPoint.Y);
                }
            }
        }

        public override void OnMouseDown(int X, int Y, ref bool DoScroll)
        {
            // Scrolling is enabled before the base handler runs; subclasses can override to stop
            // it, as the search item does over its button.
            DoScroll = true;
            base.OnMouseDown(X, Y, ref DoScroll);
        }
    }
}
