/*
 * Screen for removing entries from the shopping list. Its background fill calls
 * Presenter.ProductsToBuy, and SetProducsToBuy builds one checkbox row per entry under category
 * separators. OK collects the ids of the checked rows and passes them to the presenter. Every
 * checkbox change re-checks the rows so that OK is enabled only while some row is checked.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToBuy;
using System.Windows.Forms;
using System.Drawing;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources.TextUI;
using CarroDeLaCompra.Views.Resources;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public class DeleteProductsToBuyView : Categories.DeleteForm, IDeleteProductsToBuyView
    {
        public DeleteProductsToBuyView()
        {
            Text = TextUI.ShoppingList;
            manilaHeader.Text = TextUI.SelectProducts;
            pictureBox.Image = HeaderImages.header_delete_page;
        }        

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {            
            // Runs on the worker thread; rows added through AddItemToList are marshalled to the UI
            // thread by Invoke.
            Presenter.ProductsToBuy();  
        }

        public void SetProducsToBuy(IEnumerable<ProductToBuyEx> productsToBuy)
        {
            Image buttonEdit = ButtonImages.button_edit_page;
            Image buttonWithAttachmentEdit = ButtonImages.button_edit_page_attachment;          
            string lastCategory = string.Empty;


            foreach (ProductToBuyEx productToBuy in productsToBuy) {
                // A separator is added whenever the category name changes, so rows must arrive
                // grouped by category; for example, categories A, A, B, A give separators A, B, A.
                if (lastCategory != productToBuy.Category.Name)
                {
                    lastCategory = productToBuy.Category.Name;
                    AddSeparator(lastCategory);
                }
                
                // The row text appends the recipe name in parentheses when the entry belongs to a
                // recipe, and such rows get the attachment icon; the background uses the market's
                // colour.
                ManilaPanelItemCheckBoxCustom productItem = new ManilaPanelItemCheckBoxCustom() { 
                        MainText = productToBuy.ProductMarket.Product.Name + (productToBuy.Recipe != null ? string.Format(" ({0})", productToBuy.Recipe.Name) : string.Empty),
                        SecondaryText = TextUI.RemoveItFromTheList,
                        Id = productToBuy.Id,
                        YIndex = IndexListItem++,
                        BackColor = productToBuy.ProductMarket.Market.Color,
                        Image = productToBuy.Recipe != null ? buttonWithAttachmentEdit : buttonEdit
                };
                            
                            
                productItem.StatusChanged += new ManilaPanelItemCheckBoxCustom.StatusChangedEventHandler(listItemCheckBox_StatusChanged);
                                
                AddItemToList(productItem);
			}

			AddEmptyItem(); 
        }                

        #region IView Members

        public Presenters.ProductsToBuy.DeleteProductsToBuyPresenter Presenter
        {
            get;
            set;
        }

        #endregion

        #region  UI Methods

        protected override void menuItemOk_Click(object sender, EventArgs e)
        {
            //Obtenemos la lista de ids de los productos ha borrar
            List<string> DeleteList = new List<string>();           
            ManilaPanelItemCheckBoxCustom itemPanel;

            for (int i = 0; i < kListControl.Count; i++)
            {
                // Rows that are not checkbox rows, such as separators, fail the cast and are
                // skipped.
                itemPanel = kListControl[i] as ManilaPanelItemCheckBoxCustom;
                if (itemPanel != null && itemPanel.Checked)
                {
                    DeleteList.Add(itemPanel.Id);
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            Presenter.DeleteFromProductsToBuy(DeleteList);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        private void listItemCheckBox_StatusChanged(Object Sender, Boolean Checked)
        {

            // OK is enabled if any row is checked; the loop stops at the first checked row.
            Boolean AnyChecked = false;
            ManilaPanelItemCheckBoxCustom itemBox;
            for (int i = 0; i < kListControl.Count;i++ )
            {
                 itemBox = kListControl[i] as ManilaPanelItemCheckBoxCustom;
                 if (itemBox != null && itemBox.Checked)
                 {
                    AnyChecked = true; 
                    break;
                }
            }
            menuItemOk.Enabled = AnyChecked;
        }

        #region IView Members

        /// <summary>
        /// The explicit IView members forward to the form's own Hide and Show.
        /// </summary>
        void IView.Hide()
        {
 	        base.Hide();
        }

        void IView.Show()
        {
 	        base.Show();
        }

        #endregion        
    }
}
