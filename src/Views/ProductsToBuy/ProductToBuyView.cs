/*
 * Builds on the shared product-entry form. The constructor inserts a panel with the add-to-cart
 * button below the statistics, moves the note below that panel, and appends the same action plus
 * Exit to the second top-level menu's submenu. On every activation the presenter's Product and
 * Statistic are called, and SetProductToBuy and SetStatistic put the loaded values into the
 * controls. The handlers read quantity, price and note from the controls where they need them and
 * pass them to the presenter, showing the wait cursor around each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToBuy;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using MichyPrima.ManilaDotNetSDK;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    /// <summary>
    /// One entry of the shopping list, the list-side twin of ProductToPayView: quantity, price,
    /// note and statistics, with a big button that moves the entry into the cart.
    /// </summary>
    public class ProductToBuyView : ProductToForm, IProductToBuyView
    {
        /// <summary>
        /// Set again each time an entry is loaded, from its RecipeId. It decides whether deleting
        /// first asks about the recipe.
        /// </summary>
        private bool isProductFromRecipe;
        private Panel panelButton;
        private ManilaButton buttonToCart;
        private MenuItem menuItemToCart;
        private MenuItem menuItemExit;

        #region Constructor

        public ProductToBuyView()
        {
            Text = TextUI.ShoppingList;
            pictureBox.Image = HeaderImages.header_add_to_shopping_cart;
            menuItemDelete.Text = TextUI.RemoveItFromTheList;

            // The button sits between the statistics and the note, as on ProductToPayView.
            buttonToCart = new ManilaButton { Text = TextUI.AddToTheCart, Location = new Point(40, 4), Size = new Size(160, 32) };
            buttonToCart.Click += new EventHandler(buttonToCart_Click);
            // The panel spans the full 240 px width from y 141 with a height of 40, so it ends at
            // 181, where the note now starts. The note's height of 113 takes it down to 294. The
            // panel copies the statistics background so the two look like one area.
            panelButton = new Panel { Location = new Point(0, 141), Size = new Size(240, 40), BackColor = statisticsUserControl.BackColor };
            panelButton.Controls.Add(buttonToCart);
            Controls.Add(panelButton);
            noteUserControl.Location = new Point(0, 181);
            noteUserControl.Size = new Size(240, 113);

            menuItemToCart = new MenuItem { Text = TextUI.AddToTheCart };
            // The menu item shares the button's handler, so both send the same on-screen values to
            // the cart.
            menuItemToCart.Click += new EventHandler(buttonToCart_Click);
            menuItemExit = new MenuItem { Text = TextUI.Exit };
            menuItemExit.Click += new EventHandler(menuItemExit_Click);
            // Index 1 is the second top-level item of the menu built by the base form. Both new
            // items go at the end of its submenu.
            Menu.MenuItems[1].MenuItems.Add(menuItemToCart);
            Menu.MenuItems[1].MenuItems.Add(menuItemExit);
        }

        #endregion

        #region Form Events

        /// <summary>
        /// The entry is loaded on every activation, so returning from the product, category or
        /// market screens shows it again.
        /// </summary>
        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Product();
            Presenter.Statistic();
            Cursor.Current = Cursors.Default;
        }

        private void buttonToCart_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The cart gets the quantity, price and note as they stand on screen, so edits that
            // were not saved with Done are carried along.
            Presenter.ProductToCart(priceUserControl.Quantity, priceUserControl.Price, noteUserControl.Text);
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region IProductToBuyView Members

        public string ProductToId { get; set; }

        public void SetStatistic(TotalStatistic statistic)
        {
            statisticsUserControl.Statistic = statistic;
        }

        /// <summary>
        /// The price control takes the colour of the entry's market.
        /// </summary>
        public void SetProductToBuy(ProductToBuyEx productToBuy)
        {
            manilaHeader.Text = productToBuy.ProductMarket.Product.Name;
            priceUserControl.Quantity = productToBuy.Quantity;
            priceUserControl.Price = productToBuy.ProductMarket.Price;
            priceUserControl.MarketColor = productToBuy.ProductMarket.Market.Color;
            priceUserControl.UnitLabelText = productToBuy.ProductMarket.Product.ShortStringQuantityUnit();
            noteUserControl.Text = productToBuy.Note;

            // A null or empty RecipeId marks an entry that was not added from a recipe.
            isProductFromRecipe = !string.IsNullOrEmpty(productToBuy.RecipeId);
        }

        public ProductToBuyPresenter Presenter { get; set; }

        /// <summary>
        /// Always the list, never the cart.
        /// </summary>
        public bool IsShoppingCart
        {
            get { return false; }
            // Setting does nothing, so code that copies the flag onto this view cannot turn it
            // into a cart view.
            set { }
        }

        #endregion

        #region ProductToForm Members

        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Done passes the same three on-screen values as the cart button, but to
            // UpdateProductToBuy instead of ProductToCart.
            Presenter.UpdateProductToBuy(priceUserControl.Quantity, priceUserControl.Price, noteUserControl.Text);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemEdit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowEditProductView();
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemChangeCategory_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowCategoriesSearchView();
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemChangeMarket_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowProductToBuyChangeMarketView();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// An entry that came from a recipe asks whether to remove the product or the whole recipe.
        /// </summary>
        protected override void menuItemDelete_Click(object sender, EventArgs e)
        {
            // The first test short-circuits, so only entries from a recipe show the question. For
            // those, a Right result deletes just this entry, and any other result deletes the
            // recipe.
            if ((!isProductFromRecipe) ||
                (ManilaMessageBoxHelper.MessageBoxShow(TextUI.DeleteRecipe, TextUI.DeleteRecipeQuestion, TextUI.Product, TextUI.Recipe) == ManilaMessageBoxHelper.Result.Right))
            {
                Cursor.Current = Cursors.WaitCursor;
                Presenter.Delete();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                Presenter.DeleteRecipe();
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }

        #endregion
    }
}
