/*
 * Lists the markets for one product as panel items, placed below a fixed new-market entry and a
 * separator. A ProductMarketEx with no ProductId becomes a greyed, non-selectable item. Every
 * other one becomes a selectable item that shows the quantity already in the list, or an add
 * prompt, together with any price. On activation the form is titled by IsShoppingCart and the
 * asynchronous fill starts. The change-availability menu hands off to the presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using MichyPrima.ManilaDotNetSDK;

namespace CarroDeLaCompra.Views.Markets
{
    public class MarketsProductView : MarketsFormBase<Presenters.Markets.MarketsProductPresenter, IMarketsProductView>, IMarketsProductView, IIsShoppingCartView
    {
        protected override void AddHeaderList()
        {
            // The base header items are added first. Each item here then takes the next
            // IndexListItem, so the new-market entry and the separator follow them in order.
            base.AddHeaderList();
            kListControl.AddItem(new ManilaPanelItemCustom { MainText = TextUI.New, SecondaryText = TextUI.AddMarket, YIndex = IndexListItem++, Image = ButtonImages.Button_add_to_shopping_cart, Mode = ManilaItemMode.listItemNew });
            kListControl.AddItem(new ManilaPanelItemSeparator { Text = TextUI.Markets, YIndex = IndexListItem++});
        }

        public void SetProductMarkets(IEnumerable<ProductMarketEx> markets)
        {
            foreach (var mark in markets)
            {
                // Stops adding items as soon as the asynchronous fill is being cancelled.
                if (FillListAsync_CancellationPending) break;
                // A null ProductId marks a market where the product has no entry, and that market
                // is shown as unavailable.
                AddItemToList(mark.ProductId == null ? GenerateNoSelectableItem(mark) : GenerateSelectableItem(mark));
            }

            // Invoke runs the menu updates on the thread that owns the form. Delete and order are
            // enabled only when there is more than one market: with 1 market both are off, and
            // with 2 both are on.
            Invoke(new Action(() =>
                {
                    menuItemDelete.Enabled = markets.Count() > 1;
                    menuItemOrder.Enabled = markets.Count() > 1;
                }));
        }

        private ManilaPanelItemCustom GenerateNoSelectableItem(ProductMarketEx mark)
        {
            ManilaPanelItemCustom item = new ManilaPanelItemCustom
                {
                    MainText = mark.Market.Name,
                    SecondaryText = TextUI.UnavailableThisMarket,
                    Id = mark.Market.Id,
                    Image = ButtonImages.Button_shopping_cart,
                    BackColor = mark.Market.Color,
                    YIndex = IndexListItem++,
                    InvertColor = true,
                    Eligible = false
                };

            return item;
        }

        private ManilaPanelItemCustom GenerateSelectableItem(ProductMarketEx mark)
        {
            // With a list quantity of 2, the InList text is filled with 2 and the product's long
            // unit, and without a QuantityBase the add-to-list prompt is shown. A price of exactly
            // 0.0 leaves LeftText empty; any other price is formatted as currency for the current
            // culture.
            ManilaPanelItemCustom item = new ManilaPanelItemCustom
                {
                    MainText = mark.Market.Name,
                    SecondaryText = mark.QuantityBase != null ? String.Format(TextUI.InList, mark.QuantityBase.Quantity, mark.Product.LongStringQuantityUnit()) : TextUI.AddtoList,
                    Id = mark.Market.Id,
                    Image = ButtonImages.Button_shopping_cart,
                    BackColor = mark.Market.Color,
                    YIndex = IndexListItem++,
                    LeftText = mark.Price != 0.0 ? mark.Price.ToString("c") : String.Empty,
                };

            return item;
        }

        public string ProductId { get; set; }
        public bool IsShoppingCart { get; set; }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            // The list is refilled on every activation.
            FillListAsync();
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemChangeAvailability_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowMarketsToProduct();
            Cursor.Current = Cursors.Default;
        }
    }
}
