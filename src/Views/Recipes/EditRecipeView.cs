/*
 * Form for editing a recipe's name and its product lines, driven by the EditRecipePresenter set in
 * the Presenter property. When activated, it asks the presenter for the recipe and starts the base
 * class's list fill, whose work step calls RecipeDetails. SetRecipe and SetRecipeDetail put what
 * they receive into the name box and the list, one checkbox row per detail. Done collects the ids
 * of the checked rows and passes them with the typed name to Update. The header's Add row opens
 * the product picker, and tapping a line opens that detail's editor.
 */
using System;
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Recipes;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Recipes
{
    public class EditRecipeView : EntityForm, IEditRecipeView
    {
        public EditRecipeView()
            : base()
        {
            // Header, menu, label and picture are set for modifying rather than creating.
            this.manilaHeader.Text = TextUI.ModifyRecipe;
            this.menuItemDone.Text = TextUI.Modify;
            this.labelName.Text = TextUI.RecipeName;
            this.pictureBox.Image = HeaderImages.header_folder_accept;
        }

        public string RecipeId
        {
            get;
            set;
        }

        public bool IsShoppingCart
        {
            get;
            set;
        }

        public void SetRecipe(Recipe recipe)
        {
            this.textBoxName.Text = recipe.Name;
            // Done is enabled only for a name with visible characters, so a name of only spaces
            // leaves it off.
            this.menuItemDone.Enabled = this.textBoxName.Text.Trim().Length > 0;
        }

        public void SetRecipeDetail(IEnumerable<RecipeDetailEx> recipeDetail)
        {
            foreach (RecipeDetailEx r in recipeDetail)
            {
                // A cancelled fill stops adding rows part-way.
                if (this.FillListAsync_CancellationPending)
                    break;
                ManilaPanelItemCheckBoxCustom item = new ManilaPanelItemCheckBoxCustom()
                {
                    MainText = string.Format("{0} ({1} {2})", r.Product.Name, r.Quantity.ToString(), r.Product.ShortStringQuantityUnit()),
                    SecondaryText = TextUI.RemoveFromRecipe,
                    Id = r.Id,
                    YIndex = this.IndexListItem++,
                    Image = ButtonImages.button_package_warning
                };
                this.AddItemToList(item);
            }
        }

        #region IEditRecipeView

        public CarroDeLaCompra.Presenters.Recipes.EditRecipePresenter Presenter
        {
            get;
            set;
        }

        #endregion

        #region Overrides of EntityForm

        /// <summary>
        /// Work step of the list fill, which asks the presenter for this recipe's details.
        /// </summary>
        protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Presenter.RecipeDetails();
        }

        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            List<string> productsToMove = new List<string>();
            // Every row is scanned, the header included; the cast skips rows that are not checkbox
            // rows, such as the Add row.
            for(int i = 0; i < this.kListControl.Count; i++)
            {
                ManilaPanelItemCheckBoxCustom item = kListControl[i] as ManilaPanelItemCheckBoxCustom;
                if (item != null && item.Checked)
                {
                    // The checked detail ids go to the presenter as its second argument; the list
                    // is empty when nothing is checked.
                    productsToMove.Add(item.Id);
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Both the name and the checked ids go in one call.
            this.Presenter.Update(this.textBoxName.Text, productsToMove);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Presenter.Cancel();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        protected override void AddHeaderList()
        {
 	         // The base header rows come first, and then the Add row.
 	         base.AddHeaderList();
             ManilaPanelItemCustom newItem = new ManilaPanelItemCustom()
             {
                 MainText = TextUI.Add,
                 SecondaryText = TextUI.AddProductsToTheRecipe,
                 YIndex = this.IndexListItem++,
                 Image = ButtonImages.button_package_download,
                 Mode = ManilaItemMode.listItemNew
              };
            this.kListControl.AddItem(newItem);
        }

        protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Opens the picker that adds products to this recipe.
            this.Presenter.ShowProductsToRecipeView();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The id is the detail id stored on the row when it was built.
            this.Presenter.ShowEditRecipeDetailView(panelItem.Id);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The recipe is requested before the list fill starts.
            this.Presenter.Recipe();
            this.FillListAsync();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion


        /// <summary>
        /// Explicit IView members forward to the form's own Hide and Show. Inside them, this.Hide()
        /// binds to the public Form method rather than back to this member, so no recursion occurs.
        /// </summary>
        void IView.Hide()
        {
            this.Hide();
        }

        void IView.Show()
        {
            this.Show();
        }
    }
}
