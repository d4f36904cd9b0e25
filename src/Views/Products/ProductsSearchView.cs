/*
 * Product search form for the shopping list or cart. The trimmed search text is passed to the
 * background fill, whose worker calls Presenter.Products, and SetProducts builds the list. That
 * list holds header items, one separator per category change, one item per product and a final
 * item that depends on the list size. Unit products without a base quantity get checkboxes.
 * Checking them switches the soft-key label from Back to an add label, and the add menu item sends
 * the checked ids to the presenter. Taps on other items go to the presenter to select a product,
 * create one or pick a market.
 */
#region

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using static MichyPrima.ManilaDotNetSDK.KListControl;

#endregion

namespace CarroDeLaCompra.Views.Products
{
    public class ProductsSearchView : EntitySearchForm, IProductsSearchView
    {
        public ProductsSearchView()
        {
            manilaHeader.Text = string.Empty;
                // Remove the 'text' in the manila header, re-written in the first item list.
            pictureBox.Visible = false; // Remove the picture
        }

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            Presenter.Products(e.Argument as string);
        }

        protected override object FillListAsyncParameter()
        {
            // The trimmed text becomes e.Argument in the worker, which casts it back to string.
            return textBoxFind.Text.Trim() as string;
        }

        #region IProductsSearchView

        public bool IsShoppingCart { get; set; }

        /// <summary>
        /// Lets callers of the view see whether the running fill has been asked to stop.
        /// </summary>
        public bool CancellationPending { get
        {
            return FillListAsync_CancellationPending;
        } }

        public void SetProducts(IEnumerable<ProductEx> products)
        {
            // Whether any products came back decides the header. Count() walks the sequence once
            // before the loop walks it again.
            AddHeader(products.Count() == 0);
            string categoryText = string.Empty;
            string addtoCartText = IsShoppingCart ? TextUI.InCart : TextUI.InList;
            string addCartText = IsShoppingCart ? TextUI.AddtoCart : TextUI.AddtoList;
            foreach (ProductEx pro in products)
            {
                if (FillListAsync_CancellationPending) break;
                // A separator is added whenever the category name differs from the previous
                // product, so products are expected grouped by category. Categories A, A, B, A
                // would produce separators A, B, A.
                if (categoryText != pro.Category.Name)
                {
                    categoryText = pro.Category.Name;
                    AddSeparator(categoryText);
                }
                // In all-markets mode, list items get the multi-market form with no price or
                // quantity; cart searches always use the per-market form.
                AddItemToList(ApplicationRoot.AllMarkets && !IsShoppingCart ? GenerateMultiMarketKListItem(pro) :
                    GenerateKListItem(addtoCartText, addCartText, pro));
            }

            //Control ManilakListControl
            if (IndexListItem > 40) AddMaxElementsItem();
            else AddEmptyItem();
        }

        private IKListItem GenerateMultiMarketKListItem(ProductEx pro)
        {
            // This item has no checkbox, so menuItemAdd never collects it.
            return new ManilaPanelItemCustom
            {
                MainText = pro.Name,
                SecondaryText = IsShoppingCart ? TextUI.AddtoCart : TextUI.AddtoList,
                Id = pro.Id,
                YIndex = IndexListItem++,
                Image = ButtonImages.button_package_download
            };
        }

        private IKListItem GenerateKListItem(string inList, string addToList, ProductEx pro)
        {
            // Products that already have a base quantity, or that are measured in something other
            // than units, get a plain item instead of a checkbox. Such products are not collected
            // by the add menu item.
            if (pro.QuantityBase != null || pro.QuantityUnit != QuantityUnit.Unit)
            {
                return new ManilaPanelItemCustom
                {
                    MainText = pro.Name + (pro.Price != 0 ? string.Format(" ({0}/{1})", pro.Price.ToString("c"), pro.ShortStringQuantityUnit()) : string.Empty),
                    SecondaryText = pro.QuantityBase != null ? string.Format(inList, pro.QuantityBase.Quantity, pro.LongStringQuantityUnit())
                     : addToList,
                    Id = pro.Id,
                    YIndex = IndexListItem++,
                    Image = ButtonImages.button_package_download,
                    BackColor = ApplicationRoot.ActualMarket.Color
                };
            }
            else
            {
                ManilaPanelItemCheckBoxCustom checkItem = new ManilaPanelItemCheckBoxCustom
                {
                    MainText = pro.Name + (pro.Price != 0 ? string.Format(" ({0}/{1})", pro.Price.ToString("c"), pro.ShortStringQuantityUnit()) : string.Empty),
                    SecondaryText = addToList,
                    Id = pro.Id,
                    YIndex = IndexListItem++,
                    Image = ButtonImages.button_package_download,
                    BackColor = ApplicationRoot.ActualMarket.Color
                };

                // Every checkbox item shares this handler, which relabels the add menu item.
                checkItem.StatusChanged += checkItem_StatusChanged;
                return checkItem;
            }
        }

        private void checkItem_StatusChanged(object sender, bool Checked)
        {
            bool itemChecked = false;
            // The whole list is rescanned on each toggle, so unchecking the last checked item
            // switches the label back.
            for (int count = 0; count < kListControl.Count; count++)
            {
                ManilaPanelItemCheckBoxCustom item = kListControl[count] as ManilaPanelItemCheckBoxCustom;
                if (item != null && item.Checked)
                {
                    itemChecked = true;
                    break;
                }
            }
            // No checked items shows Back; otherwise the label is the add-to-cart or add-to-list
            // text.
            menuItemAdd.Text = !itemChecked ? TextUI.Back : IsShoppingCart ? TextUI.AddToTheCart : TextUI.AddToTheList;
        }

        public void ClearSearch()
        {
            textBoxFind.Text = string.Empty; // Remove search text
        }

        /// <summary>
        /// Clears the search and reruns activation, which rebuilds the list for empty search text.
        /// </summary>
        public void Reload()
        {
            kListControl.Focus();
            ClearSearch();
            this.Form_Activated(this, new EventArgs());
        }

        #endregion IProductsSearchView

        #region IView<ProductsSearchPresenter> Members

        public ProductsSearchPresenter Presenter { get; set; }

        #endregion IView<ProductsSearchPresenter> Members

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            // The label is reset to Back because the rebuilt list starts with nothing checked.
            menuItemAdd.Text = TextUI.Back;
            FillListAsync();
            textBoxFind.Focus();
            Cursor.Current = Cursors.Default;
        }

        #region Events

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemAdd_Click(object sender, EventArgs e)
        {
            List<string> idsChecked = new List<string>();
            // Any exception while reading items is swallowed, and the ids collected so far are
            // still sent.
            try
            {
                ManilaPanelItemCheckBoxCustom item;
                for (int count = 0; count < kListControl.Count; count++)
                {
                    item = kListControl[count] as ManilaPanelItemCheckBoxCustom;
                    if (item != null && item.Checked) idsChecked.Add(item.Id);
                }
            }
            catch
            {
            }
            Cursor.Current = Cursors.WaitCursor;
            // When nothing is checked the presenter receives an empty list, which matches the Back
            // label shown then.
            Presenter.AddProduct(idsChecked);
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemMarket_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowMarketsView();
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowAddProductViewByName(textBoxFind.Text.Trim());
            Cursor.Current = Cursors.Default;
        }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.SelectProduct(panelItem.Id);
            Cursor.Current = Cursors.Default;
        }

        #endregion Events

        private void AddHeader(bool noCoincident)
        {
            // The text box is read through Invoke because this runs during the background fill.
            string searchText = Invoke(new Func<string>(() => textBoxFind.Text.Trim())) as string;
            // The New item appears when the search found nothing or the search box is empty. A
            // search for "milk" with no matches offers to add "milk" without a category.
            if (noCoincident || string.IsNullOrEmpty(searchText))
            {
                AddItemToList(new ManilaPanelItemCustom
                {
                    MainText = TextUI.New,
                    SecondaryText = string.IsNullOrEmpty(searchText) ? TextUI.AddNewProdutWIthOutCategory :
                        string.Format(TextUI.AddXWithoutCategory, searchText),
                    YIndex = IndexListItem++,
                    Image = ButtonImages.button_package_add,
                    Mode = ManilaItemMode.listItemNew
                });
            }
            // The market selector appears only for shopping-list searches with an empty search
            // box, and its look depends on whether all markets are selected.
            if (!IsShoppingCart && string.IsNullOrEmpty(searchText))
            {
                AddItemToList(new ManilaPanelItemCustom
                {
                    MainText = ApplicationRoot.AllMarkets ? TextUI.AllMarkets : ApplicationRoot.ActualMarket.Name,
                    SecondaryText = TextUI.SelectMarket,
                    YIndex = IndexListItem++,
                    Image = ApplicationRoot.AllMarkets ? ButtonImages.Button_shopping_cart_accept : ButtonImages.Button_shopping_cart,
                    BackColor = ApplicationRoot.AllMarkets ? Color.Empty : ApplicationRoot.ActualMarket.Color,
                    InvertColor = true,
                    Mode = ManilaItemMode.listItemMarket
                });
            }
        }

        #region IView<ProductsSearchPresenter>
        void IView.Hide()
        {
            this.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }
        #endregion IView<ProductsSearchPresenter> 
    }
}
