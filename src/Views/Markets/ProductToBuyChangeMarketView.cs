/*
 * Lists the markets for a shopping-list product so one can be picked, with an entry for adding a
 * new market at the top. AddHeaderList places the new-market item and a markets separator after
 * the base header items. SetMarkets then appends one row per market, and every row takes its
 * position from the shared IndexListItem counter. Activation sets the title and starts
 * FillListAsync, and the availability menu hands control to the presenter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Logic;
using MichyPrima.ManilaDotNetSDK.ApplicationBlocks.DataAccessLayer.Query;
using System.Linq;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Markets
{
    public class ProductToBuyChangeMarketView : MarketsFormBase<ProductToBuyChangeMarketPresenter, IProductToBuyChangeMarketView>, IProductToBuyChangeMarketView
    {

        #region Private Methods

        protected override void AddHeaderList()
        {
            // The base header items come first, so the new-market item and the separator take the
            // next YIndex values after them.
            base.AddHeaderList();

            kListControl.AddItem(
                new ManilaPanelItemCustom()
                {
                    MainText = TextUI.New,
                    SecondaryText = TextUI.AddMarket,
                    YIndex = IndexListItem++,
                    Image = CarroDeLaCompra.Views.Resources.ButtonImages.Button_add_to_shopping_cart,
                    Mode = ManilaItemMode.listItemNew
                });

            kListControl.AddItem(
                   new ManilaPanelItemSeparator()
                   {
                       Text = TextUI.Markets,
                       YIndex = IndexListItem++,
                   });

            return;
        }

        public void SetMarkets(IEnumerable<MarketEx> markets)
        {

            bool empty;

            ManilaPanelItemCustom itemCustom;

            foreach (MarketEx market in markets)
            {
                // Checked before each market, so a cancelled asynchronous fill stops adding rows
                // partway through; rows already added stay in the list.
                if (base.FillListAsync_CancellationPending)
                {
                    break;
                }

                // A market where the product does not exist is shown with inverted colors,
                // labelled unavailable and made not eligible, so it cannot be chosen.
                empty = market.ProductMarketState == ProductMarketState.NoExist;

                itemCustom = new ManilaPanelItemCustom();

                itemCustom.MainText = market.Name;
                itemCustom.SecondaryText = empty ? TextUI.UnavailableThisMarket : TextUI.SelectMarket;
                itemCustom.InvertColor = empty;
                itemCustom.Id = market.Id;
                itemCustom.YIndex = IndexListItem++;
                itemCustom.Image = CarroDeLaCompra.Views.Resources.ButtonImages.Button_shopping_cart;
                itemCustom.BackColor = market.Color;
                // A count of zero shows no amount; any other count is shown as currency text in
                // the current culture's format.
                itemCustom.LeftText = market.Count != 0 ? market.Count.ToString("c") : String.Empty;
                itemCustom.Eligible = !empty;

                AddItemToList(itemCustom);
                // Invoke runs the menu update on the thread that owns the form, because this
                // method can run during the asynchronous fill. Delete and Order are enabled only
                // when the sequence holds more than one market: one market disables them and two
                // enable them. An empty sequence never enters the loop, so it leaves them
                // unchanged.
                Invoke(new Action(() =>
                    {
                        this.menuItemDelete.Enabled = this.menuItemOrder.Enabled = markets.Count() > 1;
                    }));
            }

            

            return;
        }


        #endregion

        #region IproductChangeMarketView Members

        public String ProductToBuyId { get; set; }

        /// <summary>
        /// Always reports false, and any assigned value is ignored.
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

        #region Form Events

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.Text = TextUI.ShoppingList;

            // The list is filled again on every activation, so returning to this form reloads the
            // markets.
            FillListAsync();

            Cursor.Current = Cursors.Default;
        }
       
        #endregion

        #region Menu Events

        protected override void menuItemChangeAvailability_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.ShowMarketsToProduct();

            Cursor.Current = Cursors.Default;
        }

        #endregion
    }
}
