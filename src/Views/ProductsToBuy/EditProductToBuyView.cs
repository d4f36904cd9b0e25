/*
 * Shows one shopping-list entry for editing: its product name, quantity, price, note and
 * statistics. On activation it colors the price control with the current market's color from
 * ApplicationRoot, then asks the presenter for the entry and its statistics. SetProductToBuy and
 * SetStatistic are where that data is written into the controls. The menu handlers pass either the
 * edited control values or navigation requests to the presenter, and show the wait cursor while
 * each call runs.
 */
using System;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToBuy;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources.TextUI;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using System.Drawing;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Presenters.Markets;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public class EditProductToBuyView : ProductToForm, IEditProductToBuyView
    {
        #region Constructor

        /// <summary>
        /// Reuses the base form's menu items by relabelling Done as the modify action and Delete as
        /// removal from the list.
        /// </summary>
        public EditProductToBuyView()
        {
            menuItemDone.Text = TextUI.Modify;
            menuItemDelete.Text = TextUI.RemoveItFromTheList;

            pictureBox.Image = CarroDeLaCompra.Views.Resources.HeaderImages.header_accept_page;
        }

        #endregion

        #region Form Events

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The color is set before the data is requested. It comes from whichever market
            // ApplicationRoot holds as current when the form activates.
            priceUserControl.MarketColor = ApplicationRoot.ActualMarket.Color;
            Presenter.ProductToBuy();
            Presenter.Statistic();

            Cursor.Current = Cursors.Default;
        }

       
        #endregion


        #region IEditProductToBuyView Members

        
        public String ProductToId
        {
            get;
            set;
        }

        public void SetStatistic(TotalStatistic statistic)
        {
            statisticsUserControl.Statistic = statistic;
        }

        /// <summary>
        /// The price comes from the product-market pair, not from the entry itself, and the unit
        /// label comes from the product's short unit text.
        /// </summary>
        public void SetProductToBuy(ProductToBuyEx productToBuy)
        {
            manilaHeader.Text = productToBuy.ProductMarket.Product.Name;
            priceUserControl.Quantity = productToBuy.Quantity;
            priceUserControl.Price = productToBuy.ProductMarket.Price;
            priceUserControl.UnitLabelText = productToBuy.ProductMarket.Product.ShortStringQuantityUnit();
            noteUserControl.Text = productToBuy.Note;
        }

        #endregion

        #region IEditProductView Members

        public EditProductToBuyPresenter Presenter
        {
            get;
            set;
        }


        /// <summary>
        /// Always false, and any assigned value is ignored.
        /// </summary>
        public bool IsShoppingCart
        {
            get
            {
                return false;
            }
            set
            {
                return;
            }
        }

        #endregion

        #region ProductToForm Members


        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Reads the values at click time, so the quantity, price and note currently in the
            // controls are what gets sent for the update.
            Presenter.Update(priceUserControl.Quantity, priceUserControl.Price, noteUserControl.Text);

            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemEdit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.ShowEditProductView();

            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.BackView();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Removal goes through the presenter's DeteleFromList; this view does not remove anything
        /// itself.
        /// </summary>
        protected override void menuItemDelete_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.DeteleFromList();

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

            Presenter.ShowMarketsProductView();

            Cursor.Current = Cursors.Default;

        }

        #endregion

    }
}
