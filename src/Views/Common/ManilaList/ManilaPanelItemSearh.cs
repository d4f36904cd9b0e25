/*
 * List item that adds a search button at its right edge, drawn pushed while held and raising
 * ButtonPressed on release over it. Each Paint recomputes the button rectangle and keeps a
 * full-height hit strip that both mouse handlers test.
 */
using System;
using System.Linq;
using System.Drawing;
using MichyPrima.ManilaDotNetSDK;

namespace CarroDeLaCompra.Views.Common.ManilaList
{
    public class ManilaPanelItemSearh:ManilaPanelItemCustom
    {
        const int BUTTONWIDTH = 67;
        private Rectangle _buttonBound;
        private bool _buttonPressed = false;

        protected override void Paint(Graphics g, Rectangle bounds)
        {
            base.Paint(g, bounds);
            // The square side is BUTTONWIDTH / ImageFactor, inset 6 * ScreenFactor from the right
            // and centred vertically; e.g. a 480-wide item with ImageFactor 1 and ScreenFactor 2
            // puts a 67-wide button at X = 480 - 67 - 12 = 401.
            Rectangle _button = new Rectangle(bounds.Width - BUTTONWIDTH / UICommon.ImageFactor - 6 * UICommon.ScreenFactor, 
                (bounds.Height - BUTTONWIDTH / UICommon.ImageFactor) / 2, BUTTONWIDTH / UICommon.ImageFactor, BUTTONWIDTH / UICommon.ImageFactor);
            _buttonBound = new Rectangle(_button.X, 0, _button.Width, Height);
            RenderButton(g, _button);
        }

        private void RenderButton(Graphics g, Rectangle _boundButtom)
        {
            Image image = (_buttonPressed) ? Resources.ButtonImages.Button_search_push : Resources.ButtonImages.Button_search;
            g.DrawImage(image, _boundButtom, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            image.Dispose();
        }

        public override void OnMouseDown(int X, int Y, ref bool DoScroll)
        {
            // Only X is tested against the strip. A press on the button stops the list scrolling;
            // elsewhere the base item handles it and allows scrolling.
            if (_buttonBound.Contains(X, 0))
            {
                DoScroll = false;
                _buttonPressed = true;
                ForceRepaint();
                Parent.Invalidate(this);
            }
            else
                base.OnMouseDown(X, Y, ref DoScroll);
        }

        public override void OnMouseUp(int X, int Y, bool IsSamePoint)
        {
            // The pressed state always clears on release and is repainted, wherever the release
            // lands.
            _buttonPressed = false;
            if (_buttonBound.Contains(X, 0) && ButtonPressed != null)
            {
                ButtonPressed(this, new EventArgs());
            }
            ForceRepaint();
            Parent.Invalidate(this);
        }
        
        internal event EventHandler ButtonPressed;

    }
}
