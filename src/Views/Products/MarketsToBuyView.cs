/*
 * Lists the markets to buy from, for either the shopping cart or the shopping list. On each
 * activation the form sets its title from IsShoppingCart and refills the list in the background.
 * The list starts with an all-markets row and a separator, then one row per market, and the
 * current market is drawn inverted.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using MichyPrima.ManilaDotNetSDK;
using System;

namespace CarroDeLaCompra.Views.Products
{
    public class MarketsToBuyView 
        : MarketsToForm<MarketsToBuyPresenter, IMarketsToBuyView>, IMarketsToBuyView
    {
        #region IMarketsToBuyView Members

        public void SetMarkets(IEnumerable<MarketEx> markets)
        {
            foreach (MarketEx market in markets)
            {
                // The loop stops as soon as the background fill is cancelled, so the list may hold
                // only some of the markets.
                if (FillListAsync_CancellationPending)
                    break;

                // ActualMarket is read only when AllMarkets is false; for example, with
                // ActualMarket.Id 3 only market 3 is marked as selected.
                bool selected = !ApplicationRoot.AllMarkets &&
                    market.Id == ApplicationRoot.ActualMarket.Id;

                // The selected market gets inverted colours, an arrow and the modify text; every
                // other market gets the select text. YIndex continues the count from the header
                // rows.
                ManilaPanelItemCustom customItem = new ManilaPanelItemCustom()
                {
                    MainText = market.Name,
				    SecondaryText = selected ? TextUI.ModifyMarket : TextUI.SelectMarket,
                    InvertColor = selected,
                    Id = market.Id,
					Image = ButtonImages.Button_shopping_cart,
					BackColor = market.Color,
                    YIndex = IndexListItem++,
                    LeftText = String.Format(TextUI.NumProducts, market.Count),
                    Mode = selected ? ManilaItemMode.listItemArrow : ManilaItemMode.listItemRegular
                };
                
                AddItemToList(customItem);
            }
        }

        #endregion
        
        #region IIsShoppingCartView Members

        public bool IsShoppingCart { get; set; }

        #endregion

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            this.Text = IsShoppingCart ?
                TextUI.ShoppingCart : TextUI.ShoppingList;

            FillListAsync();

            Cursor.Current = Cursors.Default;
        }

        protected override void AddHeaderList()
        {
            base.AddHeaderList();

			// The all-markets row is inverted while AllMarkets is true, so it is the one
			// highlighted when no single market is selected.
			ManilaPanelItemCustom allMarkets = new ManilaPanelItemCustom()
			{
				MainText = TextUI.AllMarkets,
				SecondaryText = TextUI.SelectAll,
				YIndex = IndexListItem++,
				InvertColor = ApplicationRoot.AllMarkets,
				Image = ButtonImages.Button_shopping_cart_accept
                , Mode = ManilaItemMode.listItemRegular
			};

			AddItemToList(allMarkets);

            // The separator is added straight to kListControl but still takes up a YIndex, so the
            // market rows are numbered after it.
            kListControl.AddItem(new ManilaPanelItemSeparator()
            {
                Text = TextUI.Markets,
                YIndex = IndexListItem++
            });
        }
    }
}
