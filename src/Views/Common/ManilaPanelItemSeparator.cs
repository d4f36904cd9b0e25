/*
 * Supplies a fixed-height list row that shows a header title over a background image chosen for
 * the screen size. The row is drawn once into a cached bitmap and then copied to the list. It
 * takes no press state: a press only sets DoScroll.
 */
using System;
using System.Drawing;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views.Resources.ManilaDotNetSDKResources;
using CarroDeLaCompra.Views.Resources;

namespace CarroDeLaCompra.Views.Common
{
	public class ManilaPanelItemSeparator 
		: KListControl.IKListItem
    {
        // Fields
        private Bitmap _doubleBuffer;

        // Properties
		public Rectangle Bounds { get; set; }
        public int Height { get; set; }
        public KListControl Parent { get; set; }
        public int YIndex { get; set; }

        public string Text { get; set; }

        protected bool IsDisposed { get; set; }


        // Methods
        public ManilaPanelItemSeparator()
        {
            // The height scales with ScreenFactor; with ScreenFactor 2 the row is 32 pixels high.
            this.Height = 16 * UICommon.ScreenFactor;
            this.IsDisposed = false;
        }

        private Image BackImage
        {
            get
            {
                // For a width of 480, a height of 320 or less picks the QVGA image and a taller
                // screen picks the VGA one; unknown widths fall back to the 640 image.
                switch (UICommon.ScreenWidth)
                {
                    case 480:
                        return UICommon.ScreenHeight <= 320
                            ? ImagesSeparator.Sep_480_qvga
                            : ImagesSeparator.Sep_480_vga;

                    case 640:
                        return ImagesSeparator.Sep_640_vga;

                    case 800:
                        return ImagesSeparator.Sep_800_vga;

                    case 240:
                        return ImagesSeparator.Sep_240_qvga;

                    default:
                        return ImagesSeparator.Sep_640_vga;
                }
            }
        }


		#region IKListItem Members

		public void OnMouseDown(int X, int Y, ref bool DoScroll)
		{
			// A press on a separator only sets the ref flag DoScroll, and unlike the eligible rows
			// it records no press.
			DoScroll = true;
		}

		public void OnMouseUp(int X, int Y, bool IsSamePoint)
		{
			
		}
		#endregion

        protected virtual void Paint(Graphics g, Rectangle bounds)
        {
            // The image is stretched over the whole row and is disposed once it has been drawn.
            using (Image image = BackImage)
            {
                Rectangle source = new Rectangle
                    (0, 0, image.Width, image.Height);

                g.DrawImage
                    (image, bounds, source, GraphicsUnit.Pixel);
            }

            using (Font font = new Font("Helvetica Neue OTS", 8F, FontStyle.Bold))
            {
                SizeF size = g.MeasureString(this.Text, font);

                // The text is centred vertically: a row 32 high and a text 14 high give y =
                // (32-14)/2 = 9.
                Point point = new Point(5 * UICommon.ScreenFactor,
                    (bounds.Height - (int)size.Height) / 2);

                using (SolidBrush brush = new SolidBrush(Color.White))
                {
                    g.DrawString
                        (this.Text, font, brush, point.X, point.Y);
                }
            }
        }

		#region IKListItem Members

		public void Render(Graphics g, Rectangle bounds, bool param1)
		{
            if (!this.IsDisposed)
            {
                // The bitmap is rebuilt only when the size changes, so a change to Text after the
                // first Render does not show until then.
                if ((_doubleBuffer == null)
                    || (_doubleBuffer.Width != bounds.Width)
                    || (_doubleBuffer.Height != bounds.Height))
                {
                    if (_doubleBuffer != null)
                        _doubleBuffer.Dispose();

                    _doubleBuffer = new Bitmap(bounds.Width, bounds.Height);

                    using (Graphics graphics = Graphics.FromImage(_doubleBuffer))
                    {
                        this.Paint(graphics,
                            new Rectangle(0, 0, bounds.Width, bounds.Height));
                    }
                }

                g.DrawImage(_doubleBuffer, bounds.X, bounds.Y);
            }
		}
        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            this.IsDisposed = true;

            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_doubleBuffer != null)
                    _doubleBuffer.Dispose();
            }
        }
        #endregion
    }
}
