/*
 * Supplies a list row for KListControl that draws itself into a cached bitmap and shows a pressed
 * look for the row the user last pressed. The press point and the pressed row's YIndex are static,
 * so every row of every list shares one press state. OnMouseDown records that state and
 * invalidates the new and the previous pressed row. Render then asks CalculateIfPressItem whether
 * this row is still pressed, repaints the bitmap through PaintBase and the virtual Paint only when
 * needed, and copies it to the screen. Subclasses draw their content in Paint, on top of the
 * background, colour strip, icon and separator lines that PaintBase has already drawn.
 */
using System;
using MichyPrima.ManilaDotNetSDK;
using System.Drawing;
using CarroDeLaCompra.Views.Resources;
using System.Drawing.Imaging;

namespace CarroDeLaCompra.Views.Common
{
    public class ManilaPanelItemEligible : KListControl.IKListItem
    {
		// Fields
		private static int mousePressX;
		private static int mousePressY = -1;
		/// <summary>
		/// Static, so it is computed from the first row that draws an image and is then reused by
		/// every later row.
		/// </summary>
		private static Rectangle imagebound = new Rectangle();

        // Properties
        public static Rectangle pressBound { get; set; }
        /// <summary>
        /// YIndex of the pressed row, or -1 after a press is cleared; each row compares it with its
        /// own YIndex in Render.
        /// </summary>
        public static int PressIndex { get; set; }

		protected Color MainTextColor { get; set; }
		protected Color SecondaryTextColor { get; set; }
        protected bool IsDisposed { get; set; }
        protected Bitmap DoubleBuffer { get; set; }
        protected bool Press { get; set; }

        /// <summary>
        /// Set by ForcePress and cleared by the next Render, so it forces the pressed look for one
        /// repaint only.
        /// </summary>
        private bool _forcePress { get; set; }

		public Image Image { get; set; }
        public bool Eligible { get; set; }
        public string Id { get; set; }
        public bool InvertColor { get; set; }
        public ManilaItemMode Mode { get; set; }
        public Color BackColor { get; set; }

        // Methods
        public ManilaPanelItemEligible()
        {
            Eligible = true;
            IsDisposed = false;
        }

        public void ForceRepaint()
        {
            DoubleBuffer = null;
        }

		#region IKListItem Members
        
        public Rectangle Bounds { get; set; }
		public int Height { get; set; }
		public KListControl Parent { get; set; }

		public int YIndex { get; set; }
		
		public virtual void OnMouseDown(int X, int Y, ref bool DoScroll)
		{
			mousePressX = X;
			mousePressY = Y;
            
            // A square of 20 screen-factor units centred on the touch; with ScreenFactor 2 and a
            // press at (100,50) it is (80,30,40,40).
            pressBound = new Rectangle(mousePressX - 10 * UICommon.ScreenFactor, mousePressY - 10 * UICommon.ScreenFactor, 20 * UICommon.ScreenFactor, 20 * UICommon.ScreenFactor);
            
            // The old value is kept so that the row that lost the press can be repainted without
            // its pressed look.
            int pressIndex = PressIndex;
            PressIndex = YIndex;

            ForceRepaint();
			Parent.Invalidate(this);

            // Parent[pressIndex] is cast to ManilaPanelItemEligible, so the row at the old index
            // must be of that type or a subclass of it.
            if ((pressIndex != -1) && (pressIndex != PressIndex))
            {
                ((ManilaPanelItemEligible)Parent[pressIndex]).ForceRepaint();

                Parent.Invalidate(Parent[pressIndex]);
            }
		}
        
		public virtual void OnMouseUp(int X, int Y, bool IsSamePoint)
		{
		}

		private void PaintBase(Graphics g, Rectangle bounds)
		{
            this.MainTextColor = Color.Black;
			this.SecondaryTextColor = Color.FromArgb(82, 81, 74);
			Color colorSeparator = Color.FromArgb(82, 81, 74);

            if (InvertColor)
                g.Clear(Color.FromArgb(206, 203, 206));
            else
			    g.Clear(Color.FromArgb(239, 235, 239));

			if (Press)
			{
				Image img = CommonImages.back_press;
				g.DrawImage(img, bounds, new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);

				MainTextColor = Color.White;
				SecondaryTextColor = Color.FromArgb(206, 203, 206);
				colorSeparator = Color.FromArgb(206, 203, 206);
			}	

			if (!this.BackColor.IsEmpty)
			{
                int size = 12 * UICommon.ScreenFactor;

                Rectangle shapeProduct = new Rectangle(0, 0, size, bounds.Height);

				using (SolidBrush brush = new SolidBrush(this.BackColor))
				{
					g.FillRectangle(brush, shapeProduct);
				}

				using (Pen pen = new Pen(colorSeparator))
				{
                    g.DrawLine(pen, size, 0, size, bounds.Height);
				}
			}
            
            if ((this.Image != null) && (!IsDisposed))
            {
                // Example: a 64x64 image, ImageFactor 2 and a row 80 high give a 32x32 icon at x =
                // 5*ScreenFactor and y = (80-32)/2 = 24.
                if (imagebound.X == 0)
                    imagebound = new Rectangle(5 * UICommon.ScreenFactor, (bounds.Height - this.Image.Height / UICommon.ImageFactor) / 2, this.Image.Width / UICommon.ImageFactor, this.Image.Height / UICommon.ImageFactor);

                g.DrawImage(this.Image, imagebound, new Rectangle(0, 0, this.Image.Width , this.Image.Height), GraphicsUnit.Pixel);
            }

            //Draw bounds
			using (Pen pen = new Pen(colorSeparator))
			{
                // Render passes bounds with Y = 0, so this draws the top edge of the row.
                g.DrawLine(pen, 0, 0, bounds.Width, bounds.Y);
			}

			using (Pen pen = new Pen(Color.FromArgb(206, 203, 206)))
			{
                g.DrawLine(pen, 0, bounds.Height - 1, bounds.Width, bounds.Height - 1);
			}
		}

        /// <summary>
        /// If the press point lies outside the row, the next Render still shows it pressed but
        /// resets PressIndex to -1, so the following Render drops the pressed look.
        /// </summary>
        protected void ForcePress()
        {
            this._forcePress = true;
            PressIndex = YIndex;
        }

		public virtual void Render(Graphics g, Rectangle bounds, bool param1)
		{
            bool calcPress = CalculateIfPressItem(bounds);
            bool repaint = false;

            // The bitmap is redrawn only when the pressed state flips or a press is forced, and
            // not on every Render.
            if (Press != calcPress || this._forcePress)
            {
                Press = this._forcePress ? true : calcPress;
                repaint = true;

                this._forcePress = false;
            }

            
            if (!IsDisposed)
            {
                // The cached bitmap is rebuilt when it is missing, when the row size changes, or
                // when the press state changes; ForceRepaint sets it to null to force a rebuild.
                if ((DoubleBuffer == null) || (DoubleBuffer.Width != bounds.Width) ||
                    (DoubleBuffer.Height != bounds.Height) || repaint)
                {
                    if (DoubleBuffer != null)
                        DoubleBuffer.Dispose();
                    
                    DoubleBuffer = new Bitmap(bounds.Width, bounds.Height);

                    using (Graphics graphics = Graphics.FromImage(DoubleBuffer))
                    {
                        PaintBase(graphics, new Rectangle(0, 0, DoubleBuffer.Width, DoubleBuffer.Height));
                        this.Paint(graphics, new Rectangle(0, 0, bounds.Width, bounds.Height));
                    }
                }	

                g.DrawImage(DoubleBuffer, bounds.X, bounds.Y);
            }
		}
        #endregion
        
        private bool CalculateIfPressItem(Rectangle bounds)
        {
            bool pressingByMouse = false;

            // Only the row whose YIndex equals PressIndex can be pressed, and only while the press
            // point lies inside the bounds passed to Render and the row is Eligible.
            if (PressIndex == YIndex)
            {
                if (bounds.Contains(mousePressX, mousePressY) && Eligible)
                {
                    pressingByMouse = true;
                }
                else
                {
                    PressIndex = mousePressY = mousePressX = -1;
                }
            }

            return pressingByMouse;
        }

        protected virtual void Paint(Graphics g, Rectangle rectangle)
        {

        }

        #region IDisposable Members

        /// <summary>
        /// IsDisposed is set first, so Render and the image drawing in PaintBase stop before the
        /// bitmap and the Image are disposed.
        /// </summary>
        public void Dispose()
        {
            IsDisposed = true;

            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (DoubleBuffer != null)
                    DoubleBuffer.Dispose();

                if (Image != null)
                    Image.Dispose();
            }
        }
        #endregion
    }
}
