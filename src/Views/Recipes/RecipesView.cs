/*
 * Shows the recipes as a list screen. On each activation it sets the title and starts the base
 * form's asynchronous fill, whose work step asks the presenter for the recipes. AddHeaderList puts
 * a New row and a Recipes separator first, and SetRecipes then adds one row per recipe, stopping
 * if the fill is cancelled. Taps and menu items each hand one call to the presenter: New opens the
 * add-recipe screen, a recipe row sends its Id to SelectRecipe, and Back and Exit go back or quit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Recipes;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Recipes
{
    /// <summary>
    /// List of recipes: a New row, then one row per recipe, marked when its items are on the list.
    /// </summary>
    public class RecipesView : ManilaListForm, IRecipesView
    {
        private MainMenu mainMenu;
        private MenuItem menuItemBack;
        private MenuItem menuItemMenu;
        private MenuItem menuItemNew;
        private MenuItem menuItemExit;

        /// <summary>
        /// The header text and picture are set after InitializeComponent, which builds only the
        /// menu; manilaHeader and pictureBox are inherited from ManilaListForm.
        /// </summary>
        public RecipesView()
            : base()
        {
            InitializeComponent();
            manilaHeader.Text = TextUI.Recipes;
            pictureBox.Image = HeaderImages.header_folder_full;
        }

        /// <summary>
        /// Work step of the base form's asynchronous fill; it only asks the presenter for the
        /// recipes, and rows are added through SetRecipes.
        /// </summary>
        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            Presenter.Recipes();
        }

        /// <summary>
        /// The base header rows come first; the New row and the separator then take the next two
        /// YIndex values, so the recipe rows numbered in SetRecipes follow them.
        /// </summary>
        protected override void AddHeaderList()
        {
            base.AddHeaderList();
            kListControl.AddItem(new ManilaPanelItemCustom()
                {
                    MainText = TextUI.NewShe,
                    SecondaryText = TextUI.AddRecipe,
                    YIndex = IndexListItem++,
                    Image = ButtonImages.button_edit_page_add,
                    Mode = ManilaItemMode.listItemNew
                });
            kListControl.AddItem(new ManilaPanelItemSeparator()
            {
                Text = TextUI.Recipes,
                YIndex = IndexListItem++
            });
        }

        #region IRecipesView Members

        public RecipesPresenter Presenter { get; set; }

        /// <summary>
        /// Rows keep the order given, and each carries the recipe Id that listItem_OnClick passes
        /// to SelectRecipe. IsInList sets three things together: inverted colour, the attachment
        /// image and the listed text, or else the plain page image and the add-products text. A
        /// cancelled fill stops the loop, and rows added before that stay.
        /// </summary>
        public void SetRecipes(IEnumerable<RecipeEx> recipes)
        {
            foreach (var recipe in recipes)
            {
                if (FillListAsync_CancellationPending)
                    break;
                this.AddItemToList(new ManilaPanelItemCustom()
                {
                    MainText = recipe.Name,
                    SecondaryText = recipe.IsInList ? TextUI.ItIsListed : TextUI.AddRecipeProducts,
                    Id = recipe.Id,
                    YIndex = IndexListItem++,
                    InvertColor = recipe.IsInList,
                    Image = recipe.IsInList ? ButtonImages.button_edit_page_attachment : ButtonImages.button_edit_page
                });
            }
        }

        #endregion

        #region Events

        private void menuItemNew_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown only around the presenter call and put back after it, as in
            // every handler below.
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowAddRecipeView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Back();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The New row does the same as the New menu item.
        /// </summary>
        protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowAddRecipeView();
            Cursor.Current = Cursors.Default;
        }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.SelectRecipe(panelItem.Id);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Refills the list on every activation, so new, edited or listed recipes show.
        /// </summary>
        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The window title becomes the shopping-list text, not the Recipes text shown in the
            // header.
            this.Text = TextUI.ShoppingList;
            this.FillListAsync();
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region IView Members

        /// <summary>
        /// Explicit IView members forward to the form's own Hide and Show, so a caller holding the
        /// view as IView reaches the form.
        /// </summary>
        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }

        #endregion

        /// <summary>
        /// Builds the soft-key menu: Back on its own, and Menu holding New and Exit. The click
        /// handlers are attached here, before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu = new MainMenu();
            this.menuItemBack = new MenuItem();
            this.menuItemMenu = new MenuItem();
            this.menuItemNew = new MenuItem();
            this.menuItemExit = new MenuItem();
            this.menuItemBack.Text = TextUI.Back;
            this.menuItemBack.Click += new EventHandler(this.menuItemBack_Click);
            this.menuItemMenu.Text = TextUI.Menu;
            this.menuItemNew.Text = TextUI.NewShe;
            this.menuItemNew.Click += new EventHandler(this.menuItemNew_Click);
            this.menuItemExit.Text = TextUI.Exit;
            this.menuItemExit.Click += new EventHandler(this.menuItemExit_Click);
            this.menuItemMenu.MenuItems.Add(this.menuItemNew);
            this.menuItemMenu.MenuItems.Add(this.menuItemExit);
            this.mainMenu.MenuItems.Add(this.menuItemBack);
            this.mainMenu.MenuItems.Add(this.menuItemMenu);
            this.Menu = this.mainMenu;
            this.Name = "RecipesView";
        }
    }
}
