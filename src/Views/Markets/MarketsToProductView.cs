/*
 * Shows every market with a checkbox for whether the product is in it. On Done, the view sends the
 * checked market ids to the presenter's UpdateProductsMarket. The constructor relabels Back as
 * Done and adds a Cancel menu item that only goes back. SetMarkets builds one item per market and
 * stops early if the fill is cancelled. Markets where the product sits in the shopping list or
 * market list are drawn inverted, cannot be chosen and stay checked. Done is enabled only while
 * some item is checked.
 */
namespace CarroDeLaCompra.Views.Markets
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CarroDeLaCompra.Entities;
    using CarroDeLaCompra.Presenters.Markets;
    using CarroDeLaCompra.Presenters;
    using CarroDeLaCompra.Views.Common;
    using CarroDeLaCompra.Views.Resources.TextUI;


    public class MarketsToProductView : MarketsToForm<MarketsToProductPresenter, IMarketsToProductView>, IMarketsToProductView, IIsShoppingCartView, IView<MarketsToProductPresenter>, IView
    {
        private MenuItem menuItemCancel;

        public MarketsToProductView()
        {
            menuItemBack.Text = TextUI.Done;
            manilaHeader.Text = TextUI.MarketsAvailability;

            menuItemCancel = new MenuItem();
            menuItemCancel.Text = TextUI.Cancel;
            menuItemCancel.Click += new EventHandler(menuItemCancel_Click);
            this.Menu.MenuItems.Add(menuItemCancel);
        }

        protected override void AddHeaderList()
        {
            base.AddHeaderList();

            // After the base header, a New item for adding a market and a Markets separator
            // follow, each taking the next YIndex.
            kListControl.AddItem(
                new ManilaPanelItemCustom()
                {
                    MainText = TextUI.New,
                    SecondaryText = TextUI.AddMarket,
                    YIndex = IndexListItem++,
                    Image = Resources.ButtonImages.Button_add_to_shopping_cart,
                    Mode = ManilaItemMode.listItemNew
                });

            kListControl.AddItem(new ManilaPanelItemSeparator() { Text = TextUI.Markets, YIndex = IndexListItem++ });
        }

        #region IMarketsToProductView
        public void SetMarkets(IEnumerable<MarketEx> markets)
        {

            var addEnable = false;

            foreach (var market in markets)
            {
                if(FillListAsync_CancellationPending)
                {
                    break;
                }

                // InShoppingList shows ItIsListed, InCart shows ItIsCart, and the rest show
                // SelectMarket. Only NoExist starts unchecked, and InShoppingList or InMarketList
                // items are ineligible and inverted.
                var chekItem = new ManilaPanelItemCheckBoxCustom()
                {
                    MainText = market.Name,
                    SecondaryText = market.ProductMarketState == ProductMarketState.InShoppingList ? TextUI.ItIsListed :
                                    market.ProductMarketState == ProductMarketState.InCart ? TextUI.ItIsCart : TextUI.SelectMarket,
                    Id = market.Id,
                    Image = Resources.ButtonImages.Button_shopping_cart,
                    BackColor = market.Color,
                    YIndex = IndexListItem++,
                    Eligible = market.ProductMarketState != ProductMarketState.InShoppingList & market.ProductMarketState != ProductMarketState.InMarketList,
                    Checked = !(market.ProductMarketState == ProductMarketState.NoExist),
                    InvertColor = market.ProductMarketState == ProductMarketState.InShoppingList || market.ProductMarketState == ProductMarketState.InMarketList,
                    Mode = ManilaItemMode.listItemEdit
                };

                chekItem.StatusChanged += new ManilaPanelItemCheckBoxCustom.StatusChangedEventHandler(chekItem_StatusChanged);

                AddItemToList(chekItem);

                // For example, if every market is NoExist, nothing is checked and Done stays
                // disabled.
                if (chekItem.Checked)
                {
                    addEnable = true;
                }
            }

            // The menu is changed through Invoke so that the update runs on the form's UI thread.
            Invoke((Action)(() => menuItemBack.Enabled = addEnable));
        }
        /// <summary>
        /// Rescans all checkbox items and forces any ineligible one back to checked, so locked
        /// markets cannot be unticked. It enables Done if any item remains checked.
        /// </summary>
        private void chekItem_StatusChanged(object sender, bool Checked)
        {
            bool addEnable = false;

            for (int i = 0; i < kListControl.Count; i++)
            {
                var item = kListControl[i] as ManilaPanelItemCheckBoxCustom;

                if (item == null)
                {
                    continue;
                }

                if (item.Checked || !item.Eligible)
                {
                    item.Checked = true;
                    addEnable = true;
                }
            }

            menuItemBack.Enabled = addEnable;
        }

        public string ProductId { get; set; }

        public bool IsShoppingCart { get; set; }
        #endregion

        #region EventHadler
        private void menuItemCancel_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.GoBack();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Gathers the Ids of all checked checkbox items, locked ones included, in list order and
        /// hands them to the presenter.
        /// </summary>
        protected override void menuItemBack_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var markets = new List<string>();
            for (int i = 0; i < kListControl.Count; i++)
            {

                var item = kListControl[i] as ManilaPanelItemCheckBoxCustom;
                if (item != null && item.Checked)
                {
                    markets.Add(item.Id);
                }
            }

            Presenter.UpdateProductsMarket(markets);
            Cursor.Current = Cursors.Default;

        }

        protected override void Form_Activated(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The title shows whether the caller came from the shopping cart or the shopping list.
            this.Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;

            FillListAsync();
            Cursor.Current = Cursors.Default;
        }
        #endregion
    }
}
