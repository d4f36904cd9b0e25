namespace CarroDeLaCompra.Views.Common
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using Krolik;
	using static MichyPrima.ManilaDotNetSDK.KListControl;
	using CarroDeLaCompra;
	using ManilaDotNetSDKResources = CarroDeLaCompra.Views.Resources.ManilaDotNetSDKResources;

	//Minor changes on default ManilaPanelItemCheckBox
	public class ManilaPanelItemCheckBoxCustom : ManilaPanelItemEligible
	{
		//Private instances
		private bool _checked;
		private Image _switchImage;
		private Rectangle _switchBounds;
		private Rectangle _clickableSwitch;
		//Static Fixed Values
		private static Point mainTextPoint;
		private static Point secondaryTextPoint;
		private static Point switchPoint;

		//Constructor
		public ManilaPanelItemCheckBoxCustom()
		{
			//Item Dimensions
			base.Height = UICommon.ScreenIsVGA ? 75 : 37;
			//Enabled
			this.Enabled = true;
			//Initial Value For Background Image
			this.SetCheckedCore(false);
			//Text Points and Switch Image Fix Point
            if (mainTextPoint.X == 0)
            {
                // The points are static and shared by every item, so they are computed once, on
                // the first construction, while X is still zero; switchPoint uses the unchecked
                // image that SetCheckedCore has just loaded.
                mainTextPoint = new Point(45 * UICommon.ScreenFactor, 5 * UICommon.ScreenFactor);
				secondaryTextPoint = new Point(45 * UICommon.ScreenFactor, 21 * UICommon.ScreenFactor);
				switchPoint = new Point(this._switchImage.Width + 8 * UICommon.ScreenFactor, (base.Height - this._switchImage.Height) / 2);
			}
		}

	    //Public Events
		internal event StatusChangedEventHandler StatusChanged;

		public override void OnMouseDown(int X, int Y, ref bool DoScroll)
		{
			//Uses a clickable area wider than the image so it is easier to hit with a thumb
			DoScroll = true;
			// The hit area starts 16 units left of the image and is 24 units wider, spanning the
			// full item height; only X is tested, so any vertical position inside the item counts.
			this._clickableSwitch = new Rectangle(this._switchBounds.X - 16 * UICommon.ScreenFactor, 0, this._switchBounds.Width + 24 * UICommon.ScreenFactor, base.Height);
			if (this._clickableSwitch.Contains(X, 0))
			{
				//No Scroll on this Item ClickZone
				DoScroll = false;
				//Changes the CheckStatus by click
				this.SetCheckedCore(!this.Checked);
			}
			//Does the basic booleans for scroll on item
			if (DoScroll)
			{
				// The base handler only runs when the tap is outside the switch, so a tap on the
				// switch never starts a scroll.
				base.OnMouseDown(X, Y, ref DoScroll);
			}
		}

		public override void OnMouseUp(int X, int Y, bool IsSamePoint)
		{
			if (this.Enabled)
			{
				//Asigns the checked value in ClickZone or asigns the current status binding parameter
				if (this._clickableSwitch.Contains(X, 0))
				{
					// Setting Checked toggles the stored value, repaints and raises StatusChanged;
					// OnMouseDown has already swapped the image for immediate feedback.
					this.Checked = !this.Checked;
				}
				else
				{
					// Outside the switch zone this restores the image to match the stored value.
					this.SetCheckedCore(this.Checked);
				}
			}
		}


		/// <summary>
		/// The switch bounds are recomputed on every paint from the current width, so mouse
		/// handling depends on at least one paint having happened.
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds)
		{
			//Control bounds repaint execution and Image Proportions at VGA and QVGA Capabilities
			this._switchBounds = new Rectangle(bounds.Width - switchPoint.X, switchPoint.Y, _switchImage.Width, _switchImage.Height);

			//Painting The Main Text
			using (Font font = new Font("Helvetica Neue OTS", 10, FontStyle.Regular))
			{
				//Main text splitted func
				string text = UICommon.SplitText(this.MainText, font, _switchBounds.X - mainTextPoint.X);

				//Final Main Text Painting
				using (SolidBrush brush = new SolidBrush(this.MainTextColor))
				{
					g.DrawString(text, font, brush, mainTextPoint.X, mainTextPoint.Y);
				}
			}

			//Painting SecondaryText
			using (Font font = new Font("Helvetica Neue OTS", 8, FontStyle.Regular))
			{
				//Secondary text splitted func
				string text = UICommon.SplitText(this.SecondaryText, font, _switchBounds.X - secondaryTextPoint.X);

				//Final Secondary Text
				using (SolidBrush brush = new SolidBrush(this.SecondaryTextColor))
				{
					g.DrawString(text, font, brush, secondaryTextPoint.X, secondaryTextPoint.Y);
				}
			}

			//CheckBox Image
			using (ImageAttributes attr = new ImageAttributes())
			{
				// Magenta pixels in the checkbox image are drawn as transparent.
				attr.SetColorKey(Color.Magenta, Color.Magenta);
				g.DrawImage(_switchImage, _switchBounds, 0, 0, _switchImage.Width, _switchImage.Height, GraphicsUnit.Pixel, attr);
			}
		}

		/// <summary>
		/// Only picks the image for the current Enabled state and the given value; it does not
		/// change _checked or raise StatusChanged.
		/// </summary>
		protected void SetCheckedCore(bool Checked)
		{
			//Images assignation
			if (this.Enabled)
			{
				if (Checked)
				{
					_switchImage = UICommon.ScreenIsVGA ? ManilaDotNetSDKResources.ImagesCheckBox.CS_Chked : ManilaDotNetSDKResources.ImagesCheckBox.CS_Chked_qvga;
				}
				else
				{
					_switchImage = UICommon.ScreenIsVGA ? ManilaDotNetSDKResources.ImagesCheckBox.CS_UnChked : ManilaDotNetSDKResources.ImagesCheckBox.CS_UnChked_qvga;
				}
			}
			else
			{
				//Gray checkBoxImages
				if (Checked)
				{
					_switchImage = UICommon.ScreenIsVGA ? ManilaDotNetSDKResources.ImagesCheckBox.CS_GrayChked : ManilaDotNetSDKResources.ImagesCheckBox.CS_GrayChked_qvga;
				}
				else
				{
					_switchImage = UICommon.ScreenIsVGA ? ManilaDotNetSDKResources.ImagesCheckBox.CS_GrayUnChked : ManilaDotNetSDKResources.ImagesCheckBox.CS_GrayUnChked_qvga;
				}
			}
		}

		//Public Properties
		public bool Enabled {get;set;}

		public string MainText{get;set;}

		public string SecondaryText{get;set;}

		public bool Checked
		{
			get { return this._checked; }
			set
			{
				// Assigning the same value does nothing, so no repaint and no event.
				if (value != this._checked)
				{
					//Sets the value on binding parameter
					this._checked = value;
					//Paints Switch Image
					this.SetCheckedCore(value);
					//Repaint Parameters
					if (this.Parent != null)
					{
						//Force the repaint and invalidation of the item
						this.ForceRepaint();
						// The repaint and the event only happen while the item has a parent; a
						// value set before the item is added to a list changes silently.
						this.Parent.Invalidate(this);
						//Does gives cheked event
						if (this.StatusChanged != null)
						{
							this.StatusChanged(this, value);
						}
					}
				}
			}
		}

		//Item Disposing
		protected override void Dispose(bool disposing)
		{
			//Main Disposing Function
			base.Dispose(disposing);

			//Dispose Desired Values
			if ((disposing && (this._switchImage != null)))
			{
				// The image comes from shared resources, so disposing it here also disposes the
				// resource instance other items may be drawing.
				this._switchImage.Dispose();
			}

		}

		//Nested Classes and Structs
		internal delegate void StatusChangedEventHandler(object sender, bool Checked);
	}
}
