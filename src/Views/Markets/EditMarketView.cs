/*
 * Form for editing one market. Activation loads the market's name and colour, then fills the list
 * asynchronously with the market's products grouped under category separators. On Done, the ids of
 * checked items go to the presenter together with the new name as products to remove from the
 * market. A header item at the top of the list opens the screen for adding existing products.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Markets
{
    public class EditMarketView : EntityForm, IEditMarketView
    {
        /// <summary>
        /// Set by SetMarket and used as the background of every list item, so it must be loaded
        /// before the list is filled.
        /// </summary>
        private Color _marketColor;
        public EditMarketView()
            : base()
        {
            manilaHeader.Text = TextUI.ModifyMarket;
            labelName.Text = TextUI.MarketName;
            pictureBox.Image = HeaderImages.header_shopping_cart_accept;
        }

        /// <summary>
        /// Runs on the async fill worker; the presenter answers by calling SetProductsFromMarket.
        /// </summary>
        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            Presenter.ProductFromMarket();
        }

        #region IEditMarketView Members

        public string MarketId { get; set; }

        public void SetMarket(Market market)
        {
            textBoxName.Text = market.Name;
            _marketColor = market.Color;
            // Done is enabled only when the name is not blank after trimming.
            menuItemDone.Enabled = textBoxName.Text.Trim().Length != 0;
        }

        /// <summary>
        /// Adds a separator each time the category name changes, so the input has to be grouped by
        /// category. The sorted result of ProductsLogic.FindByMarket is. For categories A, A, B
        /// this gives separator A, two items, separator B, one item. Cancellation stops adding
        /// items partway through.
        /// </summary>
        public void SetProductsFromMarket(IEnumerable<ProductEx> products)
        {
            String categoryName = String.Empty;
            ManilaPanelItemCheckBoxCustom panelItem;
            foreach (ProductEx product in products)
            {
                if (FillListAsync_CancellationPending) break;
                if (categoryName != product.Category.Name)
                {
                    categoryName = product.Category.Name;
                    AddCategorySeparator(categoryName);
                }
                panelItem = new ManilaPanelItemCheckBoxCustom()
                {
                    MainText = product.Name,
                    SecondaryText = TextUI.RemoveFromMarket,
                    Id = product.Id,
                    YIndex = IndexListItem++,
                    BackColor = _marketColor,
                    Image = ButtonImages.button_package_warning
                };
                AddItemToList(panelItem);
            }
        }
        #endregion
        #region IView<EditMarketPresenter> Members

        public bool IsShoppingCart { get; set; }
        public EditMarketPresenter Presenter { get; set; }
        #endregion
        #region Menu events

        /// <summary>
        /// The list also holds the header and separators; the as cast leaves those null, so only
        /// product items count. The wait cursor covers the presenter's update.
        /// </summary>
        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            ManilaPanelItemCheckBoxCustom panel;
            List<String> removeProductIds = new List<String>();
            for (int index = 0; index < kListControl.Count; index++)
            {
                panel = kListControl[index] as ManilaPanelItemCheckBoxCustom;
                if (panel != null && panel.Checked)
                    removeProductIds.Add(panel.Id);
            }
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Update(textBoxName.Text, removeProductIds);
            Cursor.Current = Cursors.Default;
        }

        #endregion
        #region View events
        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Cancel();
            Cursor.Current = Cursors.Default;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            // Market() runs before FillListAsync so the name and _marketColor are set before the
            // header and items are coloured.
            Presenter.Market();
            FillListAsync();
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #region listview events

        /// <summary>
        /// The header item uses listItemNew mode, which routes its click to listItemNew_OnClick.
        /// </summary>
        protected override void AddHeaderList()
        {
            base.AddHeaderList();
            kListControl.AddItem(new ManilaPanelItemCustom()
            {
                MainText = TextUI.Add,
                SecondaryText = TextUI.AddExistingProduct,
                YIndex = IndexListItem++,
                BackColor = _marketColor,
                Image = ButtonImages.button_package_download,
                Mode = ManilaItemMode.listItemNew
            });
        }

        protected override void listItemNew_OnClick(Common.ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowAddProductsToMarketView();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Explicit IView members forward to the Form's own Hide and Show.
        /// </summary>
        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }
    }
}
