/*
 * Lists the products of one category for either the shopping list or the cart, using
 * ManilaListForm's asynchronous list filling. On each activation it sets the title, asks the
 * presenter for the category (stored through SetCategory) and starts FillListAsync. The fill's
 * worker calls Presenter.Products, and the presenter answers through SetProducts, which adds one
 * panel item per product. AddHeaderList places a New item and a separator named after the category
 * ahead of the products. Menu commands and item taps are passed to the presenter while a wait
 * cursor is shown.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Presenters.Products;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using System.Collections.Generic;

namespace CarroDeLaCompra.Views.Products
{
    public class ProductsView : ManilaListForm, IProductsView
    {
        #region Código generado por el diseñador Windows Forms
        
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemEdit;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemOrder;
        private System.Windows.Forms.MenuItem menuItemAddProduct;
        private System.Windows.Forms.MenuItem menuItem3;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductsView));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemAddProduct = new System.Windows.Forms.MenuItem();
            this.menuItemOrder = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // kListControl
            // 
            resources.ApplyResources(this.kListControl, "kListControl");
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            // 
            // manilaHeader
            // 
            resources.ApplyResources(this.manilaHeader, "manilaHeader");
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItemBack);
            this.mainMenu.MenuItems.Add(this.menuItem1);
            // 
            // menuItemBack
            // 
            resources.ApplyResources(this.menuItemBack, "menuItemBack");
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.MenuItems.Add(this.menuItemAddProduct);
            this.menuItem1.MenuItems.Add(this.menuItemOrder);
            this.menuItem1.MenuItems.Add(this.menuItem3);
            this.menuItem1.MenuItems.Add(this.menuItemEdit);
            this.menuItem1.MenuItems.Add(this.menuItemDelete);
            this.menuItem1.MenuItems.Add(this.menuItem2);
            this.menuItem1.MenuItems.Add(this.menuItemExit);
            // 
            // menuItemAddProduct
            // 
            resources.ApplyResources(this.menuItemAddProduct, "menuItemAddProduct");
            this.menuItemAddProduct.Click += new System.EventHandler(this.menuItemAddProduct_Click);
            // 
            // menuItemOrder
            // 
            resources.ApplyResources(this.menuItemOrder, "menuItemOrder");
            this.menuItemOrder.Click += new System.EventHandler(this.menuItemOrder_Click);
            // 
            // menuItem3
            // 
            resources.ApplyResources(this.menuItem3, "menuItem3");
            // 
            // menuItemEdit
            // 
            resources.ApplyResources(this.menuItemEdit, "menuItemEdit");
            this.menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
            // 
            // menuItemDelete
            // 
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // ProductsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Menu = this.mainMenu;
            this.Name = "ProductsView";
            this.ResumeLayout(false);
        }

        #endregion

        public ProductsView()
        {
            InitializeComponent();
            this.manilaHeader.Text = TextUI.ChooseProduct;
            pictureBox.Image = CarroDeLaCompra.Views.Resources.HeaderImages.header_package;
        }

        /// <summary>
        /// Runs as the DoWork handler of the asynchronous fill, so Presenter.Products and anything
        /// it calls back on this view run off the UI thread. That is why SetProducts enables the
        /// order command through Invoke.
        /// </summary>
        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            Presenter.Products();
        }

        #region IProductsView Members

        public string CategoryId
        {
            get;
            set;
        }

        public bool IsShoppingCart
        {
            get;
            set;
        }
        
        /// <summary>
        /// Always false, so this view never reports a pending cancellation. SetProducts checks the
        /// base form's FillListAsync_CancellationPending instead.
        /// </summary>
        public bool CancellationPending
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// Written by SetCategory and read by AddHeaderList for the New item text and the separator
        /// title; it stays null until SetCategory first runs.
        /// </summary>
        private string categoryName;

        public void SetProducts(IEnumerable<CarroDeLaCompra.Entities.ProductEx> products)
        {
            // Both texts are chosen once for the whole list. th is formatted with the quantity and
            // unit of products already added, and t is shown as-is for products not yet added.
            string th = IsShoppingCart ? TextUI.InCart : TextUI.InList;
            string t = IsShoppingCart ? TextUI.AddtoCart : TextUI.AddtoList;

            foreach(ProductEx one in products)
            {
                // Stops adding items as soon as the base form signals that the fill was cancelled,
                // which leaves the list partly filled.
                if (FillListAsync_CancellationPending) break;

                ManilaPanelItemCustom panelItem = new ManilaPanelItemCustom();                                
                panelItem.MainText = one.Name;
                // A product counts as added when QuantityBase is not null. Its quantity and long
                // unit text are then formatted into th; otherwise the plain add text is shown.
                panelItem.SecondaryText = one.QuantityBase != null ? string.Format(th, one.QuantityBase.Quantity, one.LongStringQuantityUnit()) : t;
                panelItem.Id = one.Id;
                // IndexListItem carries on from the header items, so product positions follow the
                // New item and the separator.
                panelItem.YIndex = IndexListItem++;
                // Products already added are tinted with the current market's colour; the others
                // keep the default back colour.
                panelItem.BackColor = one.QuantityBase != null ? ApplicationRoot.ActualMarket.Color : System.Drawing.Color.Empty;
                panelItem.Image = ButtonImages.button_package_download;

                AddItemToList(panelItem);

                // The order command is switched on once the list holds more than three items. The
                // check then stops calling Invoke because Enabled is already true; Invoke is
                // required because this loop runs on the worker thread.
                if (!menuItemOrder.Enabled && kListControl.Count > 3) this.Invoke(new Action(EnableMenuItemOrder));
            }
        }

        public void SetCategory(Category category)
        {
            this.categoryName = category.Name;
        }

        public void SetEditableCategory(bool isEditable)
        {
            // One flag from the presenter controls both editing and deleting the category.
            menuItemDelete.Enabled = isEditable;
            menuItemEdit.Enabled = isEditable;        
        }

        public Presenters.Products.ProductsPresenter Presenter
        {
            get;
            set;
        }

        public string MarketId
        {
            get;
            set;
        }
        #endregion

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemEdit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowEditCategoryView();
            Cursor.Current = Cursors.Default;
        }      

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            // The category is deleted only when the first option (Yes) is chosen; any other answer
            // leaves it in place.
            if (ManilaMessageBoxHelper.MessageBoxShow(
            TextUI.DeleteCategory,
            TextUI.DeleteCategoryQuestion,
            TextUI.Yes,
            TextUI.No) == ManilaMessageBoxHelper.Result.Option0)
            {
                Cursor.Current = Cursors.WaitCursor;
                Presenter.DeleteCategory();
                Cursor.Current = Cursors.Default;
            }    
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemOrder_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowOrderCategoriesView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemAddProduct_Click(object sender, EventArgs e)
        {
            // Reuses the new-item handler with a null item, which works because that handler never
            // reads its argument.
            listItemNew_OnClick(null);
        }

        #region ManilaForm overrides
        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The title is chosen on every activation, since IsShoppingCart can be set after
            // construction.
            this.Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;            
            
            // The category is requested before the list is refilled, so the categoryName that
            // AddHeaderList uses is current.
            Presenter.Category();
            FillListAsync();

            Cursor.Current = Cursors.Default;
        }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;            
            Presenter.SelectProduct(panelItem.Id);            
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;            
            Presenter.ShowAddProductView();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        protected override void AddHeaderList()
        {
            base.AddHeaderList();

            // The order command starts disabled on every rebuild; SetProducts turns it back on
            // once enough items arrive.
            menuItemOrder.Enabled = false;
                   
            // The New item uses listItemNew mode, and its secondary text names the current
            // category.
            kListControl.AddItem(new ManilaPanelItemCustom()
            {
                MainText = TextUI.New,
                SecondaryText = string.Format(TextUI.AddProductToCategory, categoryName),
                YIndex = IndexListItem++,
                Image = ButtonImages.button_package_add,
                Mode = ManilaItemMode.listItemNew
            });

            kListControl.AddItem(new ManilaPanelItemSeparator()
            {
                Text = categoryName,
                YIndex = IndexListItem++
            });
        }


        #region IView Members

        void IView.Hide()
        {
            base.Hide();            
        }

        void IView.Show()
        {
            base.Show();
        }


        /// <summary>
        /// Called through Invoke from SetProducts, so the menu change happens on the UI thread.
        /// </summary>
        private void EnableMenuItemOrder()
        {
            menuItemOrder.Enabled = true;
        }

        #endregion
    }
}
