/*
 * Shows one recipe as a checklist that can be copied to the shopping list. On activation the
 * recipe name is loaded into the header, and an asynchronous fill starts whose worker asks the
 * presenter for the recipe details. SetRecipeDetail turns those details into items: checked
 * checkboxes for products available in the current market, and greyed entries for the rest. Done
 * gathers the ids of the items that are still checked and hands them to the presenter. The other
 * menu items edit, cancel, delete after confirmation, change the market or exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Recipes;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using MichyPrima.ManilaDotNetSDK;

namespace CarroDeLaCompra.Views.Recipes
{
    public partial class RecipeView : ManilaListForm, IRecipeView
    {
        public RecipeView()
        {
            InitializeComponent();

            this.Text = TextUI.ShoppingList;
            pictureBox.Image = HeaderImages.header_folder_full;
            labelProducts.Font = UICommon.RegularFont;
        }

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs in the fill worker started by FillListAsync, where the presenter fetches the
            // details for RecipeId.
            Presenter.RecipeDetails();
        }

        public string RecipeId { get; set; }

        public void SetRecipe(Recipe recipe)
        {
            manilaHeader.Text = recipe.Name;
        }

        public void SetRecipeDetail(IEnumerable<RecipeDetailEx> recipeDetails)
        {
            // An empty recipe gets a single non-selectable placeholder instead of product items.
            if (recipeDetails.Count() == 0)
            {
                AddItemToList(new ManilaPanelItemCustom
                    {
                        MainText = TextUI.TheRecipeContainsNoProducts,
                        SecondaryText = TextUI.AddThemEditingTheRecipe,
                        YIndex = IndexListItem++,
                        Image = ButtonImages.button_package_download,
                        Eligible = false
                    });
            }
            else
            {
                foreach (var recipeDetail in recipeDetails)
                {
                    // Unavailable products become plain items, so the Done handler, which collects
                    // only checkbox items, never picks them up. For available ones, a quantity of
                    // 2 gives "2" followed by the product's long unit name.
                    AddItemToList(!recipeDetail.InMarket ?
                        new ManilaPanelItemCustom
                        {
                            MainText = recipeDetail.Product.Name,
                            SecondaryText = TextUI.UnavailableThisMarket,
                            YIndex = IndexListItem++,
                            Id = recipeDetail.Id,
                            Image = ButtonImages.button_package,
                            Eligible = false,
                            InvertColor = true,
                            BackColor = ApplicationRoot.ActualMarket.Color
                        } :
                        new ManilaPanelItemCheckBoxCustom
                        {
                            MainText = recipeDetail.Product.Name,
                            SecondaryText = String.Format("{0} {1}", recipeDetail.Quantity.ToString(), recipeDetail.Product.LongStringQuantityUnit()),
                            YIndex = IndexListItem++,
                            Id = recipeDetail.Id,
                            Image = ButtonImages.button_package,
                            Eligible = false,
                            Checked = true,
                            BackColor = ApplicationRoot.ActualMarket.Color
                        });
                }
            }

            // Invoke sets the menu on the form's thread. Done is enabled only when at least one
            // detail exists, so with 0 details it stays off even though the placeholder is listed.
            Invoke(new Action(() => menuItemDone.Enabled = recipeDetails.Count() == 0 ? false : true));
        }

        public RecipePresenter Presenter { get; set; }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Done is disabled up front, and SetRecipeDetail enables it again when details exist.
            menuItemDone.Enabled = false;

            Presenter.Recipe();
            FillListAsync();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemDone_Click(object sender, EventArgs e)
        {
            List<string> productsSelected = new List<string>();

            for (int i = 0; i < kListControl.Count; i++)
            {
                // The as-cast yields null for the placeholder and for unavailable items, so those
                // are skipped.
                var item = kListControl[i] as ManilaPanelItemCheckBoxCustom;
                // Each collected value is an item's Id, which SetRecipeDetail set from the recipe
                // detail's Id.
                if (item != null && item.Checked)
                    productsSelected.Add(item.Id);
            }

            Cursor.Current = Cursors.WaitCursor;
            Presenter.RecipeToList(productsSelected);
            Cursor.Current = Cursors.Default;
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemEdit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowEditRecipeView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Cancel();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            // Deletion runs only when the confirmation returns OK.
            if (ManilaMessageBoxHelper.MessageBoxShow(TextUI.DeleteRecipe, TextUI.DeleteCategoryQuestion, TextUI.Yes, TextUI.No) == ManilaMessageBoxHelper.Result.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                Presenter.Delete();
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuItemChangeMarket_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowMarketsProductView();
            Cursor.Current = Cursors.Default;
        }
    }
}
