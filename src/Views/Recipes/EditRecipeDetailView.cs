/*
 * Edits one recipe detail in the shared recipe detail form. On each activation the presenter
 * reloads the detail and pushes it back through SetRecipeDetail, which fills the header, quantity,
 * price, unit label and note. Done sends only the quantity and note to the presenter, and cancel
 * defers to it; the wait cursor surrounds each presenter call. RecipeDetailId and Presenter must
 * be set before the form is activated.
 */
using System;
using System.Windows.Forms;
using Ascending.Utils;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Presenters.Recipes;

namespace CarroDeLaCompra.Views.Recipes
{
    public class EditRecipeDetailView :
        RecipeDetailForm,
        IEditRecipeDetailView
    {
        public EditRecipeDetailView()
        {
            // Relabels the inherited done item and swaps the header image so the shared form reads
            // as an edit screen.
            this.menuItemDone.Text = Resources.TextUI.TextUI.Modify;

            this.pictureBox.Image = Resources.HeaderImages.header_folder_accept;
        }
        public string RecipeDetailId { get; set; }

        public void SetRecipeDetail(RecipeDetailEx recipeDetail)
        {
            // Requires a non-null detail with a non-null Product, since both are dereferenced
            // without checks.
            this.manilaHeader.Text = recipeDetail.Product.Name;
            priceUserControl.Quantity = recipeDetail.Quantity;
            // Price comes from the product, not the detail, and is display-only: Update never
            // sends it.
            priceUserControl.Price = recipeDetail.Product.Price;

            priceUserControl.UnitLabelText = recipeDetail.Product.ShortStringQuantityUnit();

            noteUserControl.Text = recipeDetail.Note;
        }

        public EditRecipeDetailPresenter Presenter
        {
            get; set;
        }

        /// <summary>
        /// Runs on every activation, so returning to this form refetches the detail and overwrites
        /// any unsaved edits.
        /// </summary>
        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.RecipeDetail();

            Cursor.Current = Cursors.Default;
        }



        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Passes only the quantity and note; any change to the price control is not saved.
            Presenter.Update(priceUserControl.Quantity, noteUserControl.Text);

            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.Cancel();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Explicit interface members forward to the base form's Hide and Show, so calls through
        /// IView reach the real window.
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
