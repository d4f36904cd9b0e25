/*
 * Shows the shopping cart as a list and routes the user's menu and list actions to a presenter.
 * Each time the form is activated, the checkout and delete menu items are disabled and the base
 * class's asynchronous fill starts; its work step asks the presenter for the cart.
 * SetProductsToPay takes the cart rows and builds the list: an optional market header row, one
 * separator per category change and one row per product. It then uses Invoke to set the footer
 * totals and re-enable the menu items. Presenter must be set before the form is activated, because
 * the fill and every handler call through it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToPay;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Common.ManilaList;
using MichyPrima.ManilaDotNetSDK;

using Res = CarroDeLaCompra.Views.Resources.ButtonImages;
using ResText = CarroDeLaCompra.Views.Resources.TextUI.TextUI;
using ResHeaderImages = CarroDeLaCompra.Views.Resources.HeaderImages;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public class ProductsToPayView : ManilaListForm, IProductsToPayView
    {
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItemShowList;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemNew;
        private System.Windows.Forms.MenuItem menuItemFinishShopping;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItemExit;
        private FootControl footControl;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItem1;

        /// <summary>
        /// InitializeComponent must run first. The footer values below replace the sample text set
        /// there ("20", "356,45€"), so nothing shows until the first fill finishes.
        /// </summary>
        public ProductsToPayView()
        {
            InitializeComponent();

            manilaHeader.Text = ResText.ShoppingCart;
            Text = ResText.ShoppingCart;
            pictureBox.Image = ResHeaderImages.header_shopping_cart;

            footControl.IsShoppingCart = true;
            footControl.PriceTotal = string.Empty;
            footControl.Items = string.Empty;
        }

        /// <summary>
        /// This is the work step of the base class's asynchronous fill. It only asks the presenter
        /// for the cart and leaves e unused.
        /// </summary>
        protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Presenter.ProductsToPay();
        }

        public void SetProductsToPay(IEnumerable<ProductToPayEx> productsToPay, int numUsedMarkets)
        {
            Image appleImage = Res.button_apple;
            Image appleImageAttachment = Res.button_apple_attachment;

            // This sums quantity times unit price over every row that is added. It is shown in the
            // footer once the loop ends.
            double priceTotal = 0;

            // This holds the name of the last separator added. Products must arrive grouped by
            // category, or the same category gets more than one separator.
            string category = string.Empty;

            // Set MarketItem
            if (numUsedMarkets > 1 || (productsToPay.Count() == 0 && numUsedMarkets == 1))
                AddMarketItem(ApplicationRoot.ActualMarket);

            // Before this loop, the market header row is added when more than one market is in
            // use, or when exactly one is in use and the cart is empty. For example, one market
            // with three products gives no header, and one market with no products gives one.
            foreach (ProductToPayEx productToPay in productsToPay)
            {
                // Adding rows stops once the fill is cancelled, but the footer and menus below are
                // still updated.
                if (FillListAsync_CancellationPending)
                    break;

                // A quantity of 2.5 at a price of 1.20 gives 3.00. A price of 0 leaves the row's
                // left text blank.
                double price = productToPay.Quantity * productToPay.ProductMarket.Price;
                priceTotal += price;

                if (category != productToPay.Category.Name)
                {
                    category = productToPay.Category.Name;
                    AddSeparator(category);
                }

                ManilaPanelItemCustom panelItem = new ManilaPanelItemCustom();
                // A product that comes from a recipe shows the recipe name in parentheses after
                // the product name.
                panelItem.MainText = productToPay.ProductMarket.Product.Name +
                                     (productToPay.Recipe != null ? string.Format(" ({0})", productToPay.Recipe.Name) : string.Empty);
                panelItem.SecondaryText = GenerateQuantityString(productToPay);
                panelItem.LeftText = price != 0 ? price.ToString("c") : string.Empty;
                // The post-increment gives this row the current index and moves the shared counter
                // on for the next row.
                panelItem.YIndex = IndexListItem++;
                panelItem.BackColor = ApplicationRoot.ActualMarket.Color;
                // The Id is what listItem_OnClick later passes to Presenter.SelectProduct.
                panelItem.Id = productToPay.Id;
                panelItem.Image = productToPay.Recipe != null ? appleImageAttachment : appleImage;
                AddItemToList(panelItem);
            }

            // The footer and menu items are controls, so they are set through Invoke. Count()
            // walks the enumerable again each time it is called here.
            Invoke(new Action(() =>
                {
                    menuItemFinishShopping.Enabled = productsToPay.Count() != 0;
                    menuItemDelete.Enabled = !(productsToPay.Count() == 0);
                    footControl.PriceTotal = priceTotal.ToString("c");
                    footControl.Items = string.Format(ResText.NumProducts, productsToPay.Count());
                }));
        }

        /// <summary>
        /// This builds the market header row. It uses the market's colour as the background with
        /// InvertColor set, and the listItemMarket mode keeps it apart from product rows.
        /// </summary>
        private void AddMarketItem(Market Market)
        {
            ManilaPanelItemCustom marketItemHeader = new ManilaPanelItemCustom();
            marketItemHeader.MainText = Market.Name;
            marketItemHeader.SecondaryText = ResText.ChooseMarket;
            marketItemHeader.YIndex = IndexListItem++;
            marketItemHeader.Image = Res.Button_shopping_cart;
            marketItemHeader.BackColor = Market.Color;
            marketItemHeader.InvertColor = true;
            marketItemHeader.Mode = ManilaItemMode.listItemMarket;
            AddItemToList(marketItemHeader);
        }

        /// <summary>
        /// The presenter is assigned from outside the form. Every handler and the fill step call
        /// through it.
        /// </summary>
        public ProductsToPayPresenter Presenter { get; set; }

        /// <summary>
        /// This handler and the ones below set the wait cursor before a synchronous presenter call
        /// and restore the default cursor after it.
        /// </summary>
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemFinishShopping_Click(object sender, EventArgs e)
        {
            // Checkout runs only when the first button (Yes) is chosen. Any other answer leaves
            // the cart as it is.
            if (ManilaMessageBoxHelper.MessageBoxShow(ResText.Checkout, ResText.CheckoutQuestion, ResText.Yes, ResText.No) == ManilaMessageBoxHelper.Result.Result1)
            {
                Cursor.Current = Cursors.WaitCursor;
                Presenter.FinishShopping();
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuItemNew_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowCategoriesView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowDeleteProductsToPayView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemShowList_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowProductsToBuyView();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This adds the "Add" row after the base header rows, straight into kListControl. Its
        /// button opens product search, while clicking the row itself reaches listItemNew_OnClick
        /// and the categories view.
        /// </summary>
        protected override void AddHeaderList()
        {
            base.AddHeaderList();

            // Add el nuevo producto
            ManilaPanelItemSearh newItem = new ManilaPanelItemSearh();
            newItem.MainText = ResText.Add;
            newItem.SecondaryText = ResText.AddProductToCart;
            newItem.YIndex = IndexListItem++;
            newItem.Image = Res.button_apple_add;
            newItem.BackColor = ApplicationRoot.ActualMarket.Color;
            newItem.Mode = ManilaItemMode.listItemNew;
            newItem.ButtonPressed += new EventHandler(AddItemToList_ButtonPressed);
            kListControl.AddItem(newItem);
        }

        private void AddItemToList_ButtonPressed(object sender, EventArgs e)
        {
            Presenter.ShowProductsSearchView();
        }

        /// <summary>
        /// Each unit resource is a format string that takes the quantity as {0}. An unlisted unit
        /// falls back to Units, so a Kg product with quantity 1.5 is formatted through ResText.Kgs
        /// with 1.5.
        /// </summary>
        private string GenerateQuantityString(ProductToPayEx productToPay)
        {
            string quantityUnitText;

            switch (productToPay.ProductMarket.Product.QuantityUnit)
            {
                case QuantityUnit.Kg:
                    quantityUnitText = ResText.Kgs;
                    break;
                case QuantityUnit.gr:
                    quantityUnitText = ResText.grs;
                    break;
                case QuantityUnit.lb:
                    quantityUnitText = ResText.lbs;
                    break;
                case QuantityUnit.Oz:
                    quantityUnitText = ResText.Ozs;
                    break;
                case QuantityUnit.Litre:
                    quantityUnitText = ResText.Litres;
                    break;
                default:
                    quantityUnitText = ResText.Units;
                    break;
            }

            return string.Format(quantityUnitText, productToPay.Quantity);
        }

        /// <summary>
        /// Checkout and delete stay disabled until SetProductsToPay re-enables them from the new
        /// contents. The list is refilled on every activation, so returning from another view shows
        /// the current cart. The wait cursor covers only the start of the fill, not the fill
        /// itself.
        /// </summary>
        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            menuItemFinishShopping.Enabled = menuItemDelete.Enabled = false;
            FillListAsync();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The market header row leads to the markets view so the user can switch the current
        /// market.
        /// </summary>
        protected override void listItemMarket_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowMarketsView();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// panelItem.Id holds the product-to-pay Id set when the row was built.
        /// </summary>
        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.SelectProduct(panelItem.Id);
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowCategoriesView();
            Cursor.Current = Cursors.Default;
        }

        #region [ Windows generate code ]

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductsToPayView));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemShowList = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemFinishShopping = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.footControl = new CarroDeLaCompra.Views.Common.FootControl();
            this.SuspendLayout();
            //
            // kListControl
            // 			
            resources.ApplyResources(this.kListControl, "kListControl");
            //
            // pictureBox
            // 			
            resources.ApplyResources(this.pictureBox, "pictureBox");
            //
            // manilaHeader
            // 			
            resources.ApplyResources(this.manilaHeader, "manilaHeader");
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItemShowList);
            this.mainMenu.MenuItems.Add(this.menuItem2);
            // 
            // menuItemShowList
            // 
            resources.ApplyResources(this.menuItemShowList, "menuItemShowList");
            this.menuItemShowList.Click += new System.EventHandler(this.menuItemShowList_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.MenuItems.Add(this.menuItemNew);
            this.menuItem2.MenuItems.Add(this.menuItemDelete);
            this.menuItem2.MenuItems.Add(this.menuItem1);
            this.menuItem2.MenuItems.Add(this.menuItemFinishShopping);
            this.menuItem2.MenuItems.Add(this.menuItem5);
            this.menuItem2.MenuItems.Add(this.menuItemExit);
            // 
            // menuItemNew
            // 
            resources.ApplyResources(this.menuItemNew, "menuItemNew");
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemDelete
            // 
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItemFinishShopping
            // 
            resources.ApplyResources(this.menuItemFinishShopping, "menuItemFinishShopping");
            this.menuItemFinishShopping.Click += new System.EventHandler(this.menuItemFinishShopping_Click);
            // 
            // menuItem5
            // 
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // footControl
            // 
            resources.ApplyResources(this.footControl, "footControl");
            this.footControl.BackColor = System.Drawing.SystemColors.Control;
            this.footControl.IsShoppingCart = false;
            this.footControl.Items = "20";
            this.footControl.Name = "footControl";
            this.footControl.PriceTotal = "356,45€";
            // 
            // ProductsToPayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.footControl);
            this.Menu = this.mainMenu;
            this.Name = "ProductsToPayView";
            this.Controls.SetChildIndex(this.footControl, 0);
            this.Controls.SetChildIndex(this.kListControl, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.ResumeLayout(false);
        }

        #endregion

        #region IView Members

        /// <summary>
        /// These explicit IView members pass straight to the Form's own Hide and Show.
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
    }
}
