/*
 * Custom-drawn footer with a stretched background, an accept or cart icon at the left, the Items
 * text beside it, and PriceTotal right-aligned. A calculator icon sits just left of the price.
 * Setting either text repaints only when the value actually changes. IsShoppingCart picks the left
 * icon but does not repaint on its own.
 */
using CarroDeLaCompra.Views.Resources;
using System.Drawing;

namespace CarroDeLaCompra.Views.Common
{
	public class FootControl : System.Windows.Forms.Control
	{
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// The whole background image is scaled to fill the client area.
			e.Graphics.DrawImage(CommonImages.back_background, this.ClientRectangle,
									new Rectangle(0, 0, CommonImages.back_background.Width, CommonImages.back_background.Height),
									GraphicsUnit.Pixel);

			// Offsets grow with ScreenFactor, and image sizes shrink by ImageFactor. For example,
			// if ImageFactor were 2, a 48-pixel-wide image would draw 24 wide. The box size comes
			// from accept_page for either icon.
			e.Graphics.DrawImage(this.IsShoppingCart ? CommonImages.shopping_cart_accept : CommonImages.accept_page, new Rectangle(this.ClientRectangle.X + 6 * UICommon.ScreenFactor,
															this.ClientRectangle.Y,
														  CommonImages.accept_page.Width / UICommon.ImageFactor,
														  CommonImages.accept_page.Height / UICommon.ImageFactor),
														  new Rectangle(0, 0, CommonImages.accept_page.Width, CommonImages.accept_page.Height),
														  GraphicsUnit.Pixel);

			SizeF messureString = e.Graphics.MeasureString(this.Items, UICommon.BigFont);
			using (var brush = new SolidBrush(Color.White))
			using (var font = UICommon.BigFont)
			{
				// Text is centred vertically: a height of 40 with a text height of 16 gives a top
				// of Y + 12.
				e.Graphics.DrawString(this.Items, font, brush,
											   this.ClientRectangle.X + 41 * UICommon.ScreenFactor,
											   this.ClientRectangle.Y + (this.ClientRectangle.Height - messureString.Height) / 2);

				// This measurement stays in messureString after the block and places the
				// calculator below.
				messureString = e.Graphics.MeasureString(this.PriceTotal, font);
				e.Graphics.DrawString(this.PriceTotal,
									 font, brush,
									 this.ClientRectangle.X + this.ClientRectangle.Width - messureString.Width - 5 * UICommon.ScreenFactor,
									 this.ClientRectangle.Y + (this.ClientRectangle.Height - messureString.Height) / 2);

			}

			// The calculator's left edge is the right edge minus the price width minus 40 ×
			// ScreenFactor, so it moves as the price text widens.
			e.Graphics.DrawImage(CommonImages.calculator, new Rectangle(this.ClientRectangle.X
																  + this.ClientRectangle.Width - (int)messureString.Width - 40 * UICommon.ScreenFactor,
																  this.ClientRectangle.Y,
																  CommonImages.calculator.Width / UICommon.ImageFactor,
																  CommonImages.calculator.Height / UICommon.ImageFactor),
											   new Rectangle(0, 0,
															 CommonImages.calculator.Width,
															 CommonImages.calculator.Height),
											   GraphicsUnit.Pixel);
		}

		private string priceTotal;
		public string PriceTotal
		{
			get
			{
				return this.priceTotal;
			}
			set
			{
				// The string comparison is by value, so setting an equal text causes no repaint.
				if (value != this.priceTotal)
				{
					this.priceTotal = value;
					this.Invalidate();
				}
			}
		}

		private string items;
		public string Items
		{
			get
			{
				return this.items;
			}
			set
			{
				if (value != this.items)
				{
					this.items = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// A change here shows only at the next repaint.
		/// </summary>
		public bool IsShoppingCart { get; set; }
	}
}
