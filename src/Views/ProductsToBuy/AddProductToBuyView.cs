/*
 * A form for adding a product to the shopping list with a quantity, a price and a note. On each
 * activation it resets the inputs, colours the price control with the current market's colour, and
 * asks its presenter for product and statistic data. When SetProduct and SetStatistic are called,
 * they fill the header, the price, the unit label and the statistics control. The menu items
 * forward to the presenter: Done creates the entry from the control values, and the others cancel,
 * edit, delete after confirmation, or change the category or the market.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Presenters.ProductsToBuy;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Entities;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public class AddProductToBuyView : ProductToForm, IAddProductToBuyView, IStatisticView, IIsShoppingCartView
    {
        public AddProductToBuyView()
        {
            pictureBox.Image = HeaderImages.header_add_page;
            menuItemDone.Text = TextUI.AddToTheList;
            menuItemCancel.Text = TextUI.DontAddToList;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The inputs are reset on each activation so that a reused form does not show the
            // previous entry. The quantity starts at 1.0 and the note is cleared.
            priceUserControl.Quantity = 1.0;
            priceUserControl.MarketColor = ApplicationRoot.ActualMarket.Color;
            noteUserControl.Text = string.Empty;

            Presenter.Product();
            Presenter.Statistic();
            Cursor.Current = Cursors.Default;
        }

        public string ProductToId { get; set; }

        public void SetStatistic(TotalStatistic statistic)
        {
            this.statisticsUserControl.Statistic = statistic;
        }

        public void SetProduct(ProductMarketEx proMarket)
        {
            manilaHeader.Text = proMarket.Product.Name;
            // The market's price is loaded as the default, and the user may change it before
            // pressing Done.
            priceUserControl.Price = proMarket.Price;
            // Uses the product's short unit text beside the price, while list views elsewhere use
            // the long form.
            priceUserControl.UnitLabelText = proMarket.Product.ShortStringQuantityUnit();
        }

        public Presenters.ProductsToBuy.AddProductToBuyPresenter Presenter { get; set; }

        public bool IsShoppingCart
        {
            // Always reports false and ignores assignments, so this view never presents itself as
            // the shopping cart.
            get { return false; }
            set { }
        }

        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The values are passed as they stand at the moment of the click.
            Presenter.Create(priceUserControl.Quantity, priceUserControl.Price, noteUserControl.Text);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemEdit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowEditProductView();
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemDelete_Click(object sender, EventArgs e)
        {
            // Deletion runs only when the confirmation returns OK, and any other answer leaves the
            // product untouched.
            if (ManilaMessageBoxHelper.MessageBoxShow(CarroDeLaCompra.Views.Resources.TextUI.TextUI.DeleteProduct, CarroDeLaCompra.Views.Resources.TextUI.TextUI.DeleteProductQuestion, CarroDeLaCompra.Views.Resources.TextUI.TextUI.Yes, CarroDeLaCompra.Views.Resources.TextUI.TextUI.No) == ManilaMessageBoxHelper.Result.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                Presenter.DeleteProduct();
                Cursor.Current = Cursors.Default;
            }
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
            Presenter.ShowMarketsProductView();
            Cursor.Current = Cursors.Default;
        }
    }
}
