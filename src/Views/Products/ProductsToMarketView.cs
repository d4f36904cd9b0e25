/*
 * Lets the user pick products to add to a market, filtered by the search box. Each activation
 * resets the search and the Add item and starts a fill. The background work passes its argument to
 * the presenter. SetProducts lays the results out under category separators, with migrated
 * products as fixed rows and the rest as checkboxes. Add collects the ticked product ids for the
 * presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Resources;
using RTB = CarroDeLaCompra.Views.Resources.TextUI.TextUI;

namespace CarroDeLaCompra.Views.Products
{
    public class ProductsToMarketView : EntitySearchForm, IProductsToMarketView
    {
        public ProductsToMarketView()
        {
            manilaHeader.Text = RTB.AddToMarket;

            pictureBox.Image = HeaderImages.header_folder_accept;
        }

        protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // e.Argument is read with as, so a non-string argument reaches the presenter as null.
            Presenter.Products(e.Argument as string);
        }

        protected override object FillListAsyncParameter()
        {
            // Trimmed so leading or trailing spaces do not change the query.
            return textBoxFind.Text.Trim();
        }

        public string MarketId { get; set; }

        public void SetProducts(IEnumerable<ProductEx> products)
        {
            string strCategory = string.Empty;

            if (products.Count() != 0)
            {
                foreach (var prod in products)
                {

                    if (FillListAsync_CancellationPending) break;

                    // A separator is added whenever the category name differs from the previous
                    // product's, so grouping follows input order: A, A, B gives two separators,
                    // while A, B, A gives three.
                    if (strCategory != prod.Category.Name)
                    {
                        strCategory = prod.Category.Name;
                        AddSeparator(strCategory);
                    }

                    // Migrated products become fixed rows labelled as already in the market, so
                    // they cannot be ticked.
                    if (prod.IsMigrated)
                        AddNoCheckItem(prod);
                    else
                        AddCheckItem(prod);

                }
            }
            else
                AddNoCoincidentItem();

            // Each generator post-increments IndexListItem. The closing row depends on how far it
            // got: above 40 the list ends with the max-elements notice, otherwise with an empty
            // row.
            if (IndexListItem > 40)
                AddMaxElementsItem();
            else
                AddEmptyItem();
        }
        private void AddNoCheckItem(ProductEx prod)
        {
            var item = new ManilaPanelItemCustom
            {
                MainText = prod.Name,
                SecondaryText = RTB.ItInMarket,
                YIndex = IndexListItem++,
                Image = ButtonImages.button_package_download,
                Eligible = false,
                InvertColor = true
            };

            AddItemToList(item);
        }
        private void AddCheckItem(ProductEx prod)
        {
            var newItem = new ManilaPanelItemCheckBoxCustom
            {
                MainText = prod.Name,
                SecondaryText = RTB.AddToMarket,
                Id = prod.Id,
                YIndex = IndexListItem++,
                Image = ButtonImages.button_package_download
            };

            newItem.StatusChanged += new ManilaPanelItemCheckBoxCustom.StatusChangedEventHandler(listItemCheckBox_StatusChanged);

            AddItemToList(newItem);
        }
        private void AddNoCoincidentItem()
        {
            var item = new ManilaPanelItemCustom
            {
                MainText = RTB.ThereIsNoCoincident,
                SecondaryText = RTB.ModifySearch,
                YIndex = IndexListItem++,
                Eligible = false
            };

            AddItemToList(item);

            // Invoke runs the change on the control's owning thread; with no matches there is
            // nothing to add.
            Invoke(new Action(() => menuItemAdd.Enabled = false));
        }

        /// <summary>
        /// Exposes the background fill's cancel flag through the view interface.
        /// </summary>
        public bool CancellationPending { get { return FillListAsync_CancellationPending; } }

        public bool IsShoppingCart { get; set; }

        public ProductsToMarketPresenter Presenter { get; set; }


        private void listItemCheckBox_StatusChanged(object Sender, bool Checked)
        {
            bool exitElement = false;

            // Stops at the first ticked checkbox and enables Add only while at least one product
            // is ticked.
            for (int i = 0; i < kListControl.Count; i++)               
                if (kListControl[i] as ManilaPanelItemCheckBoxCustom != null)
                   if ((kListControl[i] as ManilaPanelItemCheckBoxCustom).Checked)
                   {
                       exitElement = true;
                       break;
                   }

            menuItemAdd.Enabled = exitElement == true;
        }
        protected override void menuItemAdd_Click(object sender, EventArgs e)
        {

            var itemsId = new List<string>();

            // Only checkbox rows count; fixed and placeholder rows fail the as cast and are
            // skipped.
            for (int i = 0; i < kListControl.Count; i++)
                if (kListControl[i] as ManilaPanelItemCheckBoxCustom != null)
                {
                    var item = kListControl[i] as ManilaPanelItemCheckBoxCustom;

                    if (item.Checked)
                        itemsId.Add(item.Id);
                }

            Cursor.Current = Cursors.WaitCursor;
            Presenter.AddProduct(itemsId);
            Cursor.Current = Cursors.Default;
        }
        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // IsShoppingCart is read again on every activation to pick the window title.
            Text = IsShoppingCart == true ? RTB.ShoppingCart : RTB.ShoppingList;
            // Every activation starts from a hidden, empty search and a disabled Add, then refills
            // the list.
            menuItemAdd.Enabled = false;
            textBoxFind.Visible = false;
            textBoxFind.Text = string.Empty;
            inputPanel.Enabled = false;
            FillListAsync();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Explicit IView members forward to the form's Hide and Show.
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
