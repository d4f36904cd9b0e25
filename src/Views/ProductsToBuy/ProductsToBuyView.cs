/*
 * Shows the shopping list for the current market: a header row for adding products, an optional
 * market selector row, then each product to buy with its price and quantity, grouped under
 * category separators. A footer shows the total price and the product count. Form_Activated
 * disables Delete and starts an asynchronous fill whose work step calls Presenter.ProductsToBuy,
 * and SetProductsToBuy then builds the rows. List rows and menu items call back into the presenter
 * for navigation, so Presenter must be assigned before the form is activated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Common.ManilaList;
using CarroDeLaCompra.Views.Resources;
using static MichyPrima.ManilaDotNetSDK.KListControl;
using CarroDeLaCompra.Presenters.ProductsToBuy;
using CarroDeLaCompra.Views.ProductsToPay;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public partial class ProductsToBuyView : ManilaListForm, IProductsToBuyView
    {
        public ProductsToBuyView()
        {
            InitializeComponent();

            manilaHeader.Text = TextUI.ShoppingList;
            Text = TextUI.ShoppingList;
            pictureBox.Image = HeaderImages.header_full_page;
            // The footer is emptied here so that no total or count is shown until the list has
            // been filled.
            footControl.PriceTotal = string.Empty;
            footControl.Items = string.Empty;
        }

        public void SetProductsToBuy(IEnumerable<ProductToBuyEx> productsToBuy, int numUsedMarkets)
        {
            var imageNoteListItem = ButtonImages.button_edit_page;
            var imageNoteWithAttachments = ButtonImages.button_edit_page_attachment;
            var priceTotal = 0d;
            var categoryName = string.Empty;

            // The market selector row is added before any product rows, and only when more than
            // one market is in use.
            if (numUsedMarkets > 1)
            {
                AddMarketItem(ApplicationRoot.ActualMarket);
            }

            foreach (var productToBuy in productsToBuy)
            {
                // A cancellation request stops adding rows, but the footer update below still
                // runs.
                if (FillListAsync_CancellationPending) break;
                
                // Each row price is quantity times the market price. For example, a quantity of 2
                // at 1.25 gives 2.5, which is added to the running total and shown in the current
                // culture's currency format. A zero price leaves the left text blank.
                var priceItem = productToBuy.Quantity * productToBuy.ProductMarket.Price;
                priceTotal += priceItem;
                // A separator is inserted whenever a row's category differs from the previous
                // row's, so grouping relies on the input being ordered by category. The sequence
                // A, A, B, A yields the separators A, B, A.
                if (categoryName != productToBuy.Category.Name)
                {
                    categoryName = productToBuy.Category.Name;
                    AddSeparator(categoryName);
                }
                // A product that comes from a recipe shows the recipe name in parentheses and uses
                // the attachment image.
                AddItemToList(new ManilaPanelItemCustom
                                  {
                                      MainText = productToBuy.ProductMarket.Product.Name + (productToBuy.Recipe != null ? string.Format(" ({0})", productToBuy.Recipe.Name) : string.Empty),
                                      SecondaryText = GenerateQuantityString(productToBuy),
                                      LeftText = priceItem != 0 ? priceItem.ToString("c") : string.Empty,
                                      YIndex = IndexListItem++,
                                      Id = productToBuy.Id,
                                      Image = productToBuy.Recipe != null ? imageNoteWithAttachments : imageNoteListItem,
                                      BackColor = productToBuy.ProductMarket.Market.Color
                                  });
            }
            // The footer and menu are updated through Invoke on the control's UI thread, because
            // this method is reached from the asynchronous fill.
            Invoke(new Action(() =>
                               {
                                   // This turns Delete back on after Form_Activated disabled it,
                                   // but only when the list has at least one product.
                                   menuItemDelete.Enabled = productsToBuy.Count() != 0;
                                   footControl.PriceTotal = priceTotal.ToString("c");
                                   footControl.Items = string.Format(TextUI.NumProducts,
                                                                     productsToBuy.Count());
                               }));
        }

        /// <summary>
        /// When ApplicationRoot.AllMarkets is set, the row shows the all-markets text, the accept
        /// image and no background color; otherwise it shows the market's name and color.
        /// </summary>
        private void AddMarketItem(CarroDeLaCompra.Entities.Market Market)
        {
              AddItemToList(new ManilaPanelItemCustom
                                  {                                         
                                      MainText = ApplicationRoot.AllMarkets ? TextUI.AllMarkets : Market.Name,
                                      SecondaryText = TextUI.ChooseMarket,
                                      YIndex = IndexListItem++,
                                      Image = ApplicationRoot.AllMarkets ? ButtonImages.Button_shopping_cart_accept : ButtonImages.Button_shopping_cart,
                                      BackColor = ApplicationRoot.AllMarkets ? System.Drawing.Color.Empty : Market.Color,
                                      InvertColor = true,
                                      Mode = ManilaItemMode.listItemMarket    
                                  });
        }

        public ProductsToBuyPresenter Presenter
        {
            get;
            set;
        }

        /// <summary>
        /// After the base header rows, this adds a search-style row whose button press opens the
        /// product search through the presenter.
        /// </summary>
        protected override void AddHeaderList()
        {
            base.AddHeaderList();

            var panelItem = new ManilaPanelItemSearh
            {
                MainText = TextUI.Add,
                SecondaryText = TextUI.AddProductToList,
                YIndex = IndexListItem++,
                Image = ButtonImages.button_edit_page_add,
                Mode = ManilaItemMode.listItemNew
            };

            panelItem.ButtonPressed += new EventHandler(AddItemToList_ButtonPressed);

            kListControl.AddItem(panelItem);
        }

        private void AddItemToList_ButtonPressed(object sender, EventArgs e)
        {
            Presenter.ShowProductsSearchView();
        }

        private string GenerateQuantityString(ProductToBuyEx productToBuy)
        {
            string result;
            // Picks a TextUI format for each quantity unit and falls back to the units format for
            // any other value. For example, Kg with quantity 1.5 formats TextUI.Kgs with 1.5 as
            // its first argument.
            switch (productToBuy.ProductMarket.Product.QuantityUnit)
            {
                case QuantityUnit.Kg:
                    result = TextUI.Kgs;
                    break;
                case QuantityUnit.gr:
                    result = TextUI.grs;
                    break;
                case QuantityUnit.lb:
                    result = TextUI.lbs;
                    break;
                case QuantityUnit.Oz:
                    result = TextUI.Ozs;
                    break;
                case QuantityUnit.Litre:
                    result = TextUI.Litres;
                    break;
                default:
                    result = TextUI.Units;
                    break;
            }
            result = string.Format(result, productToBuy.Quantity);
            return result;
        }

        #region Events

        protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Presenter.ProductsToBuy();
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Delete stays off until SetProductsToBuy finds out whether the list has entries.
            menuItemDelete.Enabled = false;
            FillListAsync();
            Cursor.Current = Cursors.Default;
        }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.SelectProduct(panelItem.Id);
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemMarket_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowMarketsView();
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowCategoriesView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemViewCart_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowProductsToPayView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowDeleteProductsToBuyView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemNew_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowCategoriesView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemSendToFriend_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ExportData();
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region IView members
        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }

        #endregion

    }
}
