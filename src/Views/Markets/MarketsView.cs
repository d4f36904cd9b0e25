/*
 * List screen of markets for the shopping list or cart. When activated, it sets the title from
 * IsShoppingCart and starts the base class's list fill. AddHeaderList adds a New row and a Markets
 * separator, plus an All markets row when CanAllMarkets is on. SetMarkets adds one row per market,
 * and each row takes the next YIndex from IndexListItem. The active market's row shows modify text
 * with inverted colours, while the others show select text in right-button mode. Delete and Order
 * are enabled only when there is more than one market.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Markets
{
    public class MarketsView : MarketsFormBase<MarketsPresenter, IMarketsView> , IMarketsView
    {

        public MarketsView()
        {
            // Change availability stays off on this screen from the start.
            this.menuItemChangeAvailability.Enabled = false;
        }

        public void SetMarkets(IEnumerable<Market> markets)
        {
            foreach (Market c in markets)
            {

                // A cancelled fill stops adding rows, but the menu update below still runs.
                if (this.FillListAsync_CancellationPending)
                    break;

                // No market counts as active when all-markets mode is both allowed and on. For
                // example, with CanAllMarkets and AllMarkets true, every row shows select text,
                // and the All markets row is the inverted one.
                bool isActualMarket = (!this.CanAllMarkets || !ApplicationRoot.AllMarkets) && c.Id == ApplicationRoot.ActualMarket.Id;

                ManilaPanelItemCustom item = new ManilaPanelItemCustom()
                {
                    MainText = c.Name,
                    SecondaryText = isActualMarket ? TextUI.ModifyMarket : TextUI.SelectMarket,
                    InvertColor = isActualMarket,
                    Id = c.Id,
                    Image = ButtonImages.Button_shopping_cart,
                    BackColor = c.Color,
                    YIndex = this.IndexListItem++,
                    Mode = isActualMarket ? ManilaItemMode.listItemRegular : ManilaItemMode.listItemButtonRight
                };
                this.AddItemToList(item);
            }

            // Invoke runs the menu changes on the form's thread.
            this.Invoke(new Action(() =>
            {
                // With one market, both Delete and Order are off; with two, both are on. Count()
                // walks the sequence each time it is called.
                this.menuItemDelete.Enabled = markets.Count() > 1;
                this.menuItemOrder.Enabled = markets.Count() > 1;
            }));
        }

        public bool IsShoppingCart
        {
            get;
            set;
        }

        public bool CanAllMarkets
        {
            get;
            set;
        }


        #region overrides

        protected override void AddHeaderList()
        {
            base.AddHeaderList();
            this.kListControl.AddItem(new ManilaPanelItemCustom()
            {
                MainText = TextUI.New,
                SecondaryText = TextUI.AddMarket,
                YIndex = this.IndexListItem++,
                Image = ButtonImages.Button_add_to_shopping_cart,
                Mode = ManilaItemMode.listItemNew
            });
            this.kListControl.AddItem(new ManilaPanelItemSeparator()
            {
                Text = TextUI.Markets,
                YIndex = this.IndexListItem++
            });
            // The All markets row is highlighted while that mode is on.
            if (this.CanAllMarkets)
            {
                ManilaPanelItemCustom allMarketsItem = new ManilaPanelItemCustom()
                {
                    MainText = TextUI.AllMarkets,
                    SecondaryText = TextUI.SelectAll,
                    YIndex = this.IndexListItem++,
                    InvertColor = ApplicationRoot.AllMarkets,
                    Image = ButtonImages.Button_shopping_cart_accept,
                    Mode = ManilaItemMode.listItemRegular
                };
                this.AddItemToList(allMarketsItem);
            }
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Text = this.IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            this.FillListAsync();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        #endregion


    }
}
