/*
 * Draws a list row with two lines of text and up and down buttons that move the row's content
 * within its parent list. Paint lays out and draws the buttons and stores their hit areas. The
 * mouse handlers use those stored areas to decide whether a press belongs to a button or should
 * scroll the list. A move swaps Id, MainText and SecondaryText with the neighbouring row instead
 * of moving row objects. Render repaints the rows whose first-or-last status changed, so each row
 * shows only the buttons that are valid for its position.
 */
using System;

using static MichyPrima.ManilaDotNetSDK.KListControl;
using StylerBase.utils;

using CarroDeLaCompra.Views.Resources;

using System.Drawing;

namespace CarroDeLaCompra.Views.Common
{
    public class ManilaPanelItemOrder : ManilaPanelItemEligible
    {
        private const int BUTTONWIDTH = 67;

        #region Variable Declaration
        /// <summary>
        /// Hit areas are rebuilt on every Paint and are empty when the button is hidden. An empty
        /// Rectangle contains no point, so a press there never triggers a move.
        /// </summary>
        private Rectangle _buttomDownBound;
        private Rectangle _buttomUpBound;
        private bool _buttonDownPressed;
        private bool _buttonUpPressed;

        #endregion

        public String MainText { get; set; }

        public String SecondaryText { get; set; }

        #region Constructor
        public ManilaPanelItemOrder()
        {
            this.Height = UICommon.ScreenIsVGA ? 75 : 37;
            this._buttonUpPressed = this._buttonDownPressed = false;

            // The text positions are static and shared by all rows, so they are scaled by
            // ScreenFactor only once, when the first row is built.
            if (mainTextPoint.X == 0)
            {
                mainTextPoint = new Point(15 * UICommon.ScreenFactor, 5 * UICommon.ScreenFactor);
                secondaryTextPoint = new Point(15 * UICommon.ScreenFactor, 21 * UICommon.ScreenFactor);
            }
        }

        #endregion

        #region Properties
        private static Point mainTextPoint, secondaryTextPoint;

        #endregion

        #region View

        protected override void Paint(Graphics g, Rectangle bounds)
        {
            // The up button sits two button widths plus an 8*ScreenFactor margin from the right
            // edge and is vertically centred. For example, with ImageFactor 2, ScreenFactor 1,
            // width 240 and height 37, it is 33 pixels square at X 165, Y 2.
            Rectangle _boundButtom = new Rectangle(bounds.Width - 134 / UICommon.ImageFactor - 8 * UICommon.ScreenFactor, (bounds.Height - BUTTONWIDTH / UICommon.ImageFactor) / 2, BUTTONWIDTH / UICommon.ImageFactor, BUTTONWIDTH / UICommon.ImageFactor);
            // The down button follows the up button with a 2*ScreenFactor gap. With the same
            // numbers it lands at X 200.
            Rectangle _boundButtomdownload = new Rectangle(_boundButtom.X + BUTTONWIDTH / UICommon.ImageFactor + 2 * UICommon.ScreenFactor, _boundButtom.Y, _boundButtom.Width, _boundButtom.Height);

            //pint product
            using (Font font = new Font("Helvetica Neue OTS", 10, FontStyle.Regular))
            {
                // Text is wrapped to the space left of the up button, so it never runs under the
                // buttons.
                string text = UICommon.SplitText(this.MainText, font, _boundButtom.X - mainTextPoint.X);

                using (SolidBrush brush = new SolidBrush(this.MainTextColor))
                {
                    g.DrawString(text, font, brush, mainTextPoint.X, mainTextPoint.Y);
                }
            }

            using (Font font = new Font("Helvetica Neue OTS", 8, FontStyle.Regular))
            {
                string text = UICommon.SplitText(this.SecondaryText, font, _boundButtom.X - secondaryTextPoint.X);

                using (SolidBrush brush = new SolidBrush(this.SecondaryTextColor))
                {
                    g.DrawString(text, font, brush, secondaryTextPoint.X, secondaryTextPoint.Y);
                }
            }

            _buttomUpBound = new Rectangle();
            _buttomDownBound = new Rectangle();

            // The first row gets no up button and the last row gets no down button. This keeps
            // MoveItemUp and MoveItemDown from indexing outside the parent list.
            if (this.YIndex != 0)
            {
                // Hit areas span the full row height from Y 0, which matches the Contains(X, 0)
                // tests in the mouse handlers. Only the X position matters.
                this._buttomUpBound = new Rectangle(_boundButtom.X, 0, _boundButtom.Width, this.Height);
                this.RenderButton(g, _boundButtom, true);
            }

            if (this.Parent.Count - 1 != this.YIndex)
            {
                this._buttomDownBound = new Rectangle(_boundButtomdownload.X, 0, _boundButtomdownload.Width, this.Height);
                this.RenderButton(g, _boundButtomdownload, false);
            }
        }

        #region Render Overriden
        private int lastItemCount;
        public override void Render(Graphics g, Rectangle bounds, bool param1)
        {
            // When the item count changes, the row that used to be last and the row that is now
            // last are repainted so that their down buttons match their new positions.
            if (this.lastItemCount != this.Parent.Count)
            {
                // Example: when the list grows from 3 to 4 rows, old index 2 and new index 3 are
                // repainted. Index 2 gains a down button, and index 3 is drawn without one.
                if (this.YIndex == this.lastItemCount-1 || this.YIndex == this.Parent.Count-1)
                {
                    //resize items
                    ForceRepaint();
                }
                this.lastItemCount = this.Parent.Count;
            }
            

            base.Render(g, bounds, param1);
        }

        #endregion

        #region

        private void RenderButton(Graphics g, Rectangle _boundButtom, bool IsUpBotton)
        {
            Image buttonUpImage;

            if (IsUpBotton)
            {
                // The pushed image is shown only while this row's button is held and the parent's
                // pressed index is this row.
                buttonUpImage = (this._buttonUpPressed) && (PressIndex == this.YIndex) ? ButtonImages.button_up_push : ButtonImages.button_up;
            }
            else
            {
                buttonUpImage = (this._buttonDownPressed) && (PressIndex == this.YIndex) ? ButtonImages.button_download_push : ButtonImages.button_download;
            }

            g.DrawImage(buttonUpImage, _boundButtom, new Rectangle(0, 0, buttonUpImage.Width, buttonUpImage.Height), GraphicsUnit.Pixel);
            buttonUpImage.Dispose();
        }
        #endregion

        #endregion

        public override void OnMouseDown(Int32 X, Int32 Y, ref Boolean DoScroll)
        {
            // Scrolling is allowed unless the press lands on a visible button.
            DoScroll = true;

            if (this._buttomUpBound.Contains(X, 0))
            {
                DoScroll = false;
                this._buttonUpPressed = true;
                this.ForceRepaint();
                // ForcePaint and Invalidate redraw this row at once with the pushed image.
                this.Parent.Invalidate(this);
            }
            else if (this._buttomDownBound.Contains(X, 0))
            {
                DoScroll = false;
                this._buttonDownPressed = true;
                this.ForceRepaint();
                this.Parent.Invalidate(this);
            }

            base.OnMouseDown(X, Y, ref DoScroll);
        }

        public override void OnMouseUp(Int32 X, Int32 Y, Boolean IsSamePoint)
        {
            // The pressed flags are cleared first, whether or not the release triggers a move.
            this._buttonUpPressed = false;
            this._buttonDownPressed = false;

            // A move happens only when the release X is still inside a button's area.
            if (this._buttomUpBound.Contains(X, 0))
            {
                this.MoveItemUp();
            }
            else if (this._buttomDownBound.Contains(X, 0))
            {
                this.MoveItemDown();
            }
        }

        private void MoveItemUp()
        {
            // The row objects keep their positions; only the content moves. ForcePress on the
            // target row then lets the press follow the moved content.
            ManilaPanelItemOrder target = (ManilaPanelItemOrder)this.Parent[this.YIndex - 1];

            String id = target.Id;
            String sourceMainText = target.MainText;
            String secondaryText = target.SecondaryText;

            target.Id = this.Id;
            target.MainText = this.MainText;
            target.SecondaryText = this.SecondaryText;

            this.Id = id;
            this.MainText = sourceMainText;
            this.SecondaryText = secondaryText;

            target.ForcePress();
        }
        private void MoveItemDown()
        {
            // Mirrors MoveItemUp with the next row. This row can only be reached when it is not
            // the last one, because its down area is empty otherwise.
            ManilaPanelItemOrder target = (ManilaPanelItemOrder)this.Parent[this.YIndex + 1];

            String id = target.Id;
            String sourceMainText = target.MainText;
            String secondaryText = target.SecondaryText;

            target.Id = this.Id;
            target.MainText = this.MainText;
            target.SecondaryText = this.SecondaryText;

            this.Id = id;
            this.MainText = sourceMainText;
            this.SecondaryText = secondaryText;

            target.ForcePress();
        }
    }
}
