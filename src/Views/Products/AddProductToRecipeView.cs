/*
 * Sets the header, image and fixed markets-row texts once in the constructor, then resets the
 * title, name, unit and Done key on every activation. Done passes the typed name and the selected
 * unit to the presenter's Create, and Cancel calls its Cancel, each with the wait cursor shown
 * around the call. The explicit Name member routes the view interface's Name to the form's own
 * Name property. Whoever opens the screen sets Presenter and RecipeId.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Resources.TextUI;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Entities;
#endregion

namespace CarroDeLaCompra.Views.Products
{
	/// <summary>
	/// Creates a product for a recipe; passes the typed name and the chosen unit to
	/// AddProductToRecipePresenter.
	/// </summary>
	public class AddProductToRecipeView : ProductForm, IAddProductToRecipeView
    {
        #region Constructors

        public AddProductToRecipeView()
		{
            this.manilaHeader.Text = TextUI.AddProduct;
            this.pictureBox.Image = HeaderImages.header_package_add;
            // The markets row only shows fixed text here, because this screen offers no market
            // choice.
            this.manilaItemControlMarkets.MainText = TextUI.AllMarkets;
            this.manilaItemControlMarkets.SecondaryText = TextUI.CanAddLater;
        }
        #endregion

        #region IAddProductToRecipeView Implementation

        string IAddProductToRecipeView.Name
        {
            get{ return base.Name; }
            set{ base.Name = value;}
        }

        public string RecipeId { get; set; }

        public AddProductToRecipePresenter Presenter { get; set; }

        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }

        #endregion

        #region Events Overridden

        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Create(this.textBoxName.Text, QuantityUnit);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Cancel();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets the screen on every activation; Done stays disabled until a name is typed.
        /// </summary>
        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Text = TextUI.Recipe;

            this.menuItemDone.Enabled = false;
            // The name box is refilled from Name, which can be set beforehand through the view
            // interface. The unit goes back to Unit on every activation, so an earlier choice is
            // not kept.
            this.textBoxName.Text = Name;
            QuantityUnit = QuantityUnit.Unit;

            this.textBoxName.Focus();
            Cursor.Current = Cursors.Default;
        }
        #endregion
    }
}
