/*
 * Form for adding one product to the shopping cart, built on the shared ProductToForm layout. Its
 * menu is relabelled for the cart and changing market is switched off. On each activation it
 * resets the quantity to 1, clears the note and asks the presenter for the product and its
 * statistics, which come back through SetProduct and SetStatistic. Done passes the quantity, price
 * and note from the controls to Presenter.Create. The other commands go to the presenter while a
 * wait cursor is shown.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToPay;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public class AddProductToPayView : ProductToForm, IAddProductToPayView
    {
        public AddProductToPayView()
        {
            pictureBox.Image = CarroDeLaCompra.Views.Resources.HeaderImages.header_add_to_shopping_cart;
            
            menuItemDone.Text = TextUI.AddToTheCart;
            menuItemCancel.Text = TextUI.DontAddToList;

            // The market cannot be changed here; on activation the price control is tinted with
            // ApplicationRoot's current market colour instead.
            menuItemChangeMarket.Enabled = false;

            this.Text = TextUI.ShoppingCart;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            priceUserControl.MarketColor = ApplicationRoot.ActualMarket.Color;

            // Quantity and note are reset on every activation, not just the first, so each visit
            // starts at quantity 1 with an empty note.
            priceUserControl.Quantity = 1;

            noteUserControl.Text = string.Empty;
            
            Presenter.Product();
            Presenter.Statistic();

            Cursor.Current = Cursors.Default;
        }

        #region IAddProductToPayView Members

        /// <summary>
        /// Set by whoever opens this view; nothing in this class reads it.
        /// </summary>
        public string ProductToId
        {
            get;
            set;
        }

        public void SetStatistic(TotalStatistic statistic)
        {
            statisticsUserControl.Statistic = statistic;
        }

        public void SetProduct(ProductMarketEx proMarket)
        {
            manilaHeader.Text = proMarket.Product.Name;
            // The price control starts from the product's price in the market and shows the
            // product's short unit text as its label.
            priceUserControl.Price = proMarket.Price;
            priceUserControl.UnitLabelText = proMarket.Product.ShortStringQuantityUnit();
        }

        public AddProductToPayPresenter Presenter
        {
            get;
            set;
        }

        /// <summary>
        /// Fixed to true, and the setter discards its value, because this view works only on the
        /// cart.
        /// </summary>
        public bool IsShoppingCart
        {
            get { return true;}
            set {}
        }
        
        #endregion


        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Values are read from the controls at click time, so whatever the user changed in
            // price, quantity or note is what Create receives.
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
            // The product is deleted only when the first option (Yes) is picked; any other answer
            // does nothing.
            if (ManilaMessageBoxHelper.MessageBoxShow(
            TextUI.DeleteProduct,
            TextUI.DeleteProductQuestion,
            TextUI.Yes,
            TextUI.No) == ManilaMessageBoxHelper.Result.Option0)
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


        #region IView Members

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
