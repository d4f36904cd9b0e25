/*
 * Add-product screen built on ProductForm: each activation resets the name box, unit choice and
 * Done state. Done passes the typed name and chosen quantity unit to the presenter's Create, and
 * Cancel calls the presenter's Cancel. This class only sets the header text and image and the
 * markets item captions.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Resources.TextUI;
using CarroDeLaCompra.Views.Resources;
using Microsoft.WindowsCE.Forms;
using CarroDeLaCompra.Entities;
#endregion

namespace CarroDeLaCompra.Views.Products
{
	public class AddProductView : ProductForm, IAddProductView
    {
        #region Constructors

        public AddProductView ()
		{
            this.manilaHeader.Text = TextUI.AddProduct;
            this.pictureBox.Image = HeaderImages.header_package_add;
            this.manilaItemControlMarkets.MainText = TextUI.AllMarkets;
            this.manilaItemControlMarkets.SecondaryText = TextUI.CanAddLater;
        }
        #endregion

        #region IAddProductView Implementation
        /// <summary>
        /// Explicit interface member mapped onto the control's own Name, which Form_Activated
        /// copies into the name box.
        /// </summary>
        string IAddProductView.Name
        {
            get{ return base.Name; }
            set{ base.Name = value;}
        }

        public string CategoryId { get; set; }
        public bool IsShoppingCart { get; set; }
        
        /// <summary>
        /// Must be assigned before the Done or Cancel menu items are used, since both handlers call
        /// it without a null check.
        /// </summary>
        public AddProductPresenter Presenter { get; set; }

        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }
        
        #endregion
        
        #region Events Overridden

        protected override void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.Create(this.textBoxName.Text, QuantityUnit);
            
            Cursor.Current = Cursors.Default;
        }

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

            // Done is disabled before the name is assigned. When that assignment changes the text,
            // TextChanged runs and re-enables Done only for a non-blank name.
            this.menuItemDone.Enabled = false;
            this.textBoxName.Text = Name;
            QuantityUnit = QuantityUnit.Unit;

            this.textBoxName.Focus();
            Cursor.Current = Cursors.Default;

        }
        #endregion

       }
}
