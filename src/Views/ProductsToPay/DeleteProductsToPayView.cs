/*
 * Lets the user check products in the shopping cart and remove them together. The background fill
 * asks the presenter for the products, and SetProducsToPay builds check-box rows grouped under
 * category separators. Each check-box change rescans the list and enables Ok only while some row
 * is checked. Ok gathers the Ids of the checked rows and passes them to the presenter in one call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToPay;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Logic;
using MichyPrima.ManilaDotNetSDK.ApplicationBlocks.DataAccessLayer.Query;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public class DeleteProductsToPayView : DeleteForm, IDeleteProductsToPayView
    {
        #region Constructor

        public DeleteProductsToPayView()
        {
            Text = TextUI.ShoppingCart;
            manilaHeader.Text = TextUI.SelectProducts;
            pictureBox.Image = CarroDeLaCompra.Views.Resources.HeaderImages.header_delete_page;
            
        }

        #endregion

        #region Form Events

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            // Only requests the products; the rows themselves are built in SetProducsToPay.
            Presenter.ProductsToPay();
        }

        #endregion


        #region IDeleteProductsToPay Members

        public void SetProducsToPay(IEnumerable<ProductToPayEx> productsToPay)
        {

            // Both images are fetched once and shared by every row instead of being loaded per
            // product.
            Image imageApple = CarroDeLaCompra.Views.Resources.ButtonImages.button_apple;
            Image imageAppleAttachment = CarroDeLaCompra.Views.Resources.ButtonImages.button_apple_attachment;
            String currentCategory = string.Empty;

            ManilaPanelItemCheckBoxCustom item;

            foreach (ProductToPayEx productToBuyEx in productsToPay)
            {
                //Separator
                if (currentCategory != productToBuyEx.Category.Name)
                {
                    currentCategory = productToBuyEx.Category.Name;
                    AddSeparator(currentCategory);
                }

                item = new ManilaPanelItemCheckBoxCustom();
                // Recipe products get the recipe name in parentheses, so a product Milk from a
                // recipe Pancakes reads "Milk (Pancakes)". They also use the attachment image.
                item.MainText = productToBuyEx.ProductMarket.Product.Name + (productToBuyEx.Recipe != null ? String.Format(" ({0})", productToBuyEx.Recipe.Name) : String.Empty);
                item.SecondaryText = TextUI.RemoveItFromTheList;
                item.Id = productToBuyEx.Id;
                item.YIndex = IndexListItem++;
                // Every row uses the current market's color from ApplicationRoot, whatever market
                // the product itself belongs to.
                item.BackColor = ApplicationRoot.ActualMarket.Color;
                item.Image = productToBuyEx.Recipe != null ? imageAppleAttachment : imageApple;
                // Each row reports its check changes to the handler below, which keeps the enabled
                // state of Ok in step.
                item.StatusChanged += new ManilaPanelItemCheckBoxCustom.StatusChangedEventHandler(listItemCheckBox_StatusChanged);
                AddItemToList(item);

            }

            AddEmptyItem();
        }

        public DeleteProductsToPayPresenter Presenter
        {
            get;
            set;
        }

        private void listItemCheckBox_StatusChanged(object Sender, bool Checked)
        {
            bool status = false;

            // Stops at the first checked row. Entries that are not check-box items give null from
            // the cast and are skipped.
            for (int i = 0; i < kListControl.Count; i++)
            {
                ManilaPanelItemCheckBoxCustom itemEx = kListControl[i] as ManilaPanelItemCheckBoxCustom;

                if (itemEx != null && itemEx.Checked)
                {
                    status = true;
                    break;
                }
            }

            menuItemOk.Enabled = status;

            return;

        }

        #endregion

        #region Menu Events

        protected override void menuItemOk_Click(object sender, EventArgs e)
        {
            ManilaPanelItemCheckBoxCustom itemEx;
            List<string> items = new List<string>();
            // Ids are collected in list order, and only from check-box rows that are checked.
            for (int i = 0; i < kListControl.Count; i++)
            {
                itemEx = kListControl[i] as ManilaPanelItemCheckBoxCustom;

                if (itemEx != null && itemEx.Checked)
                {
                    items.Add(itemEx.Id);
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            // Ok is enabled only while some row is checked, so this list normally holds at least
            // one Id.
            Presenter.DeleteFromProductsToPay(items);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        #endregion
    }
}
