/*
 * A form for naming a new recipe. Its list shows only a non-selectable placeholder saying that
 * there are no items yet and that they can be added later. Done passes the typed name to the
 * presenter's Create, and Cancel calls the presenter's Cancel.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Presenters.Recipes;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using CarroDeLaCompra.Views.Categories;

namespace CarroDeLaCompra.Views.Recipes
{
    public class AddRecipeView : EntityForm, IAddRecipeView
    {
        public AddRecipeView()
        {
            manilaHeader.Text = TextUI.AddRecipe;
            labelName.Text = TextUI.RecipeName;
            pictureBox.Image = HeaderImages.header_add_to_folder;
        }

        protected override void AddHeaderList()
        {
            // Does not call the base header. The placeholder is placed at YIndex 0 and is the only
            // item added here.
            kListControl.AddItem(new ManilaPanelItemCustom
            {
                MainText = TextUI.NoItems,
                SecondaryText = TextUI.CanAddLater,
                YIndex = 0,
                Image = ButtonImages.button_apple,
                Eligible = false
            });
        }

        public AddRecipePresenter Presenter { get; set; }

        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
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
            // Done starts disabled and the name is cleared on each activation, so a reused form
            // starts empty.
            menuItemDone.Enabled = false;
            textBoxName.Text = string.Empty;

            FillListAsync();
            // Focus moves to the name box after the fill has been started, so the user can type at
            // once.
            textBoxName.Focus();
            Cursor.Current = Cursors.Default;
        }
    }
}
