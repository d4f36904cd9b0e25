/*
 * Form for adding one product to a recipe with a quantity and a note. Each activation resets the
 * quantity to 1 and clears the note, then asks the presenter for the product. The product comes
 * back through SetProduct, which fills the header name, the price and the short unit label. Done
 * passes the quantity and note to Presenter.Create, and Cancel calls Presenter.Cancel.
 */
namespace CarroDeLaCompra.Views.Recipes
{
    using System.Windows.Forms;
    using CarroDeLaCompra.Presenters.Recipes;
    using CarroDeLaCompra.Entities;
    using CarroDeLaCompra.Views.Resources.TextUI;

    public class AddRecipeDetailView : RecipeDetailForm, IAddRecipeDetailView, IView<AddRecipeDetailPresenter>, IView
    {
        public AddRecipeDetailView()
        {
            pictureBox.Image = CarroDeLaCompra.Views.Resources.HeaderImages.header_add_to_folder;
            menuItemDone.Text = TextUI.AddToTheRecipe;
        }

        protected override void Form_Activated(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The reset happens before Presenter.Product, so values from an earlier use of the
            // form do not carry over, and the product's price is then applied on top.
            priceUserControl.Quantity = 1;
            noteUserControl.Text = string.Empty;

            Presenter.Product();

            Cursor.Current = Cursors.Default;
        }

        #region IAddRecipeDetailView
        public string ProductId { get; set; }
        public string RecipeId { get; set; }

        /// <summary>
        /// The unit label uses the product's short unit text so that the quantity entry reads in
        /// the product's own unit.
        /// </summary>
        public void SetProduct(CarroDeLaCompra.Entities.Product product)
        {
            manilaHeader.Text = product.Name;
            priceUserControl.Price = product.Price;
            priceUserControl.UnitLabelText = product.ShortStringQuantityUnit();
        }
        #endregion

        #region IView
        public AddRecipeDetailPresenter Presenter { get; set; }
        #endregion


        protected override void menuItemDone_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Create(priceUserControl.Quantity, noteUserControl.Text);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Cancel();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Explicit IView members route Hide and Show to the Form's own methods.
        /// </summary>
        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }
    }
}
