/*
 * Form for typing a new category name. Each activation resets the name box, disables Done, refills
 * the list and focuses the name box; Done sends the typed name to the presenter's Create and
 * Cancel calls its Cancel, each under a wait cursor.
 */
using System;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Presenters.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Categories
{
    public class AddCategoryView : EntityForm, IAddCategoryView
    {
        public AddCategoryView()
        {
            manilaHeader.Text = TextUI.AddCategory;
            pictureBox.Image = Resources.HeaderImages.header_add_to_database;
        }

        protected override void AddHeaderList()
        {
            // The list holds only a hint row that cannot be selected; YIndex takes the current
            // IndexListItem and advances it for the next row.
            kListControl.AddItem(new ManilaPanelItemCustom() { MainText = TextUI.NoItems, SecondaryText = TextUI.CanAddLater, YIndex = IndexListItem++, Image = Resources.ButtonImages.button_package, Eligible = false });
        }

        public AddCategoryPresenter Presenter { get; set; }

        public bool IsShoppingCart { get; set; }

        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Presenter must be assigned before Done is tapped.
            Presenter.Create(textBoxName.Text);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Cancel();
            Cursor.Current = Cursors.Default;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // IsShoppingCart must be set before the form activates, since the title is chosen
            // here.
            Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            menuItemDone.Enabled = false;
            textBoxName.Text = string.Empty;

            FillListAsync();

            textBoxName.Focus();
            Cursor.Current = Cursors.Default;
        }

        void IView.Hide()
        {
            Hide();
        }

        void IView.Show()
        {
            Show();
        }
    }

}
