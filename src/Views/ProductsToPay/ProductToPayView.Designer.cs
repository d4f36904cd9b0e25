using System;
using System.ComponentModel;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using Microsoft.WindowsCE.Forms;
using System.Resources;

using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public partial class ProductToPayView : Form, IProductToPayView, IStatisticView, IIsShoppingCartView, IView<Presenters.ProductsToPay.ProductToPayPresenter>, IView
    {
        public ProductToPayView()
            : base()
        {
            InitializeComponent();
            CustomInitializeComponent();
        }

        private void CustomInitializeComponent()
        {
            this.manilaHeader.FontStyle = System.Drawing.FontStyle.Bold;
            this.Text = TextUI.ShoppingCart;
            this.pictureBox.Image = HeaderImages.header_shopping_cart_accept;
            this.pictureBoxToCart.Image = CommonImages.accept_page_big;
            this.pictureBoxToCart2.Image = CommonImages.accept_page_big;

            this.priceUserControl.NumericKeyboardSIP = this.numericKeyboardSIP;
            this.priceUserControl.InputPanelChange += new EventHandler<Common.EnableEventArgs>(CommonUserControl_InputPanelChange);

            this.statisticsUserControl.InputPanelChange += new EventHandler<Common.EnableEventArgs>(CommonUserControl_InputPanelChange);

            this.noteUserControl.InputPanelHeight = this.inputPanel.Bounds.Height;
            this.noteUserControl.InputPanelChange += new EventHandler<Common.EnableEventArgs>(CommonUserControl_InputPanelChange);
        }
        private void CommonUserControl_InputPanelChange(object sender, Common.EnableEventArgs e)
        {
            this.inputPanel.Enabled = e.IsEnable;
        }
        #region Inherits
        #region IProductToPayView Members
        public string ProductToId { get; set; }
        #endregion

        #region IStatisticView Members
        public void SetStatistic(Entities.TotalStatistic statistic)
        {
            this.statisticsUserControl.Statistic = statistic;
        }
        #endregion

        #region IProductToPayView Members
        public void SetProductToPay(Entities.ProductToPayEx productToPay)
        {
            this.manilaHeader.Text = productToPay.ProductMarket.Product.Name;
            this.priceUserControl.Quantity = productToPay.Quantity;
            this.priceUserControl.Price = productToPay.ProductMarket.Price;
            this.priceUserControl.UnitLabelText = productToPay.ProductMarket.Product.ShortStringQuantityUnit();
            this.noteUserControl.Text = productToPay.Note;

            this.isProductFromRecipe = !string.IsNullOrEmpty(productToPay.RecipeId);
        }

        public Presenters.ProductsToPay.ProductToPayPresenter Presenter
        {
            get;
            set;
        }
        #endregion

        #region IIsShoppingCartView Members
        public bool IsShoppingCart
        {
            get
            {
                return true;
            }
            set { }
        }
        #endregion

        #region IView Members
        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }
        #endregion
        #endregion

        #region Form events
        private void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.priceUserControl.MarketColor = ApplicationRoot.ActualMarket.Color;

            this.Presenter.Product();
            this.Presenter.Statistic();
            Cursor.Current = Cursors.Default;
        }
        private void Form_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.buttonToList.Focus();
            }
            catch { }
        }
        
        private void buttonToList_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.ProductToList(this.priceUserControl.Quantity, this.priceUserControl.Price, this.noteUserControl.Text);
            Cursor.Current = Cursors.Default;
        }

        private void hideInputPanel_MouseDown(object sender, MouseEventArgs e)
        {
            inputPanel.Enabled = false;
            this.numericKeyboardSIP.Visible = false;
        }
        #endregion

        #region Controls events
        private void inputPanel_EnabledChanged(object sender, EventArgs e)
        {
            if (this.numericKeyboardSIP.Visible && inputPanel.Enabled)
            {
                this.numericKeyboardSIP.Visible = false;
            }
            this.noteUserControl.InputPanelEnable = inputPanel.Enabled;
        }

        private void menuItemDone_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.UpdateProductToPay(this.priceUserControl.Quantity, this.priceUserControl.Price, this.noteUserControl.Text);
            Cursor.Current = Cursors.Default;
        }

        private void menuItemEdit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.ShowEditProductView();
            Cursor.Current = Cursors.Default;
        }
        private void menuItemDeleteFromList_Click(object sender, EventArgs e)
        {
            if ((!this.isProductFromRecipe) ||
                (ManilaMessageBoxHelper.MessageBoxShow(TextUI.DeleteRecipe, TextUI.DeleteRecipeQuestion, TextUI.Product, TextUI.Recipe) == ManilaMessageBoxHelper.Result.Right))
            {
                Cursor.Current = Cursors.WaitCursor;
                this.Presenter.Delete();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                this.Presenter.DeleteRecipe();
                Cursor.Current = Cursors.Default;
            }
        }
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }
        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.BackView();
            Cursor.Current = Cursors.Default;            
        }

        private void menuItemChangeCategory_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.ShowCategoriesSearchView();
            Cursor.Current = Cursors.Default;
        }

        private void Form_Closing(object sender, CancelEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }

        #endregion

        

        #region Código generado por el Diseñador de Windows Forms
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductToPayView));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemDone = new System.Windows.Forms.MenuItem();
            this.menuItemMenu = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemChangeCategory = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemDeleteFromList = new System.Windows.Forms.MenuItem();
            this.menuItemToCart = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemExist = new System.Windows.Forms.MenuItem();
            this.buttonToList = new MichyPrima.ManilaDotNetSDK.ManilaButton();
            this.manilaHeader = new MichyPrima.ManilaDotNetSDK.ManilaHeader();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.priceUserControl = new CarroDeLaCompra.Views.Common.PriceUserControl();
            this.statisticsUserControl = new CarroDeLaCompra.Views.Common.StatisticsUserControl();
            this.panelButton = new System.Windows.Forms.Panel();
            this.pictureBoxToCart2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxToCart = new System.Windows.Forms.PictureBox();
            this.noteUserControl = new CarroDeLaCompra.Views.Common.NoteUserControl();
            this.numericKeyboardSIP = new CarroDeLaCompra.Views.Common.NumericKeyboardSIP();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItemDone);
            this.mainMenu.MenuItems.Add(this.menuItemMenu);
            // 
            // menuItemDone
            // 
            resources.ApplyResources(this.menuItemDone, "menuItemDone");
            this.menuItemDone.Click += new System.EventHandler(this.menuItemDone_Click);
            // 
            // menuItemMenu
            // 
            resources.ApplyResources(this.menuItemMenu, "menuItemMenu");
            this.menuItemMenu.MenuItems.Add(this.menuItemEdit);
            this.menuItemMenu.MenuItems.Add(this.menuItemChangeCategory);
            this.menuItemMenu.MenuItems.Add(this.menuItem1);
            this.menuItemMenu.MenuItems.Add(this.menuItemDeleteFromList);
            this.menuItemMenu.MenuItems.Add(this.menuItemToCart);
            this.menuItemMenu.MenuItems.Add(this.menuItemCancel);
            this.menuItemMenu.MenuItems.Add(this.menuItem4);
            this.menuItemMenu.MenuItems.Add(this.menuItemExist);
            // 
            // menuItemEdit
            // 
            resources.ApplyResources(this.menuItemEdit, "menuItemEdit");
            this.menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
            // 
            // menuItemChangeCategory
            // 
            resources.ApplyResources(this.menuItemChangeCategory, "menuItemChangeCategory");
            this.menuItemChangeCategory.Click += new System.EventHandler(this.menuItemChangeCategory_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItemDeleteFromList
            // 
            resources.ApplyResources(this.menuItemDeleteFromList, "menuItemDeleteFromList");
            this.menuItemDeleteFromList.Click += new System.EventHandler(this.menuItemDeleteFromList_Click);
            // 
            // menuItemToCart
            // 
            resources.ApplyResources(this.menuItemToCart, "menuItemToCart");
            this.menuItemToCart.Click += new System.EventHandler(this.buttonToList_Click);
            // 
            // menuItemCancel
            // 
            resources.ApplyResources(this.menuItemCancel, "menuItemCancel");
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // menuItem4
            // 
            resources.ApplyResources(this.menuItem4, "menuItem4");
            // 
            // menuItemExist
            // 
            resources.ApplyResources(this.menuItemExist, "menuItemExist");
            this.menuItemExist.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // buttonToList
            // 
            resources.ApplyResources(this.buttonToList, "buttonToList");
            this.buttonToList.Name = "buttonToList";
            this.buttonToList.Click += new System.EventHandler(this.buttonToList_Click);
            this.buttonToList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            // 
            // manilaHeader
            // 
            resources.ApplyResources(this.manilaHeader, "manilaHeader");
            this.manilaHeader.Name = "manilaHeader";
            this.manilaHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            
            // 
            // inputPanel
            // 
            this.inputPanel.EnabledChanged += new System.EventHandler(this.inputPanel_EnabledChanged);
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            // 
            // priceUserControl
            // 
            resources.ApplyResources(this.priceUserControl, "priceUserControl");
            this.priceUserControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(239)));
            this.priceUserControl.MarketColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(239)));
            this.priceUserControl.Name = "priceUserControl";
            this.priceUserControl.NumericKeyboardSIP = null;
            this.priceUserControl.Price = 0;
            this.priceUserControl.Quantity = 0;
            this.priceUserControl.UnitLabelText = "und.";
            this.priceUserControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            // 
            // statisticsUserControl
            // 
            resources.ApplyResources(this.statisticsUserControl, "statisticsUserControl");
            this.statisticsUserControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(239)));
            this.statisticsUserControl.Name = "statisticsUserControl";
            this.statisticsUserControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            // 
            // panelButton
            // 
            resources.ApplyResources(this.panelButton, "panelButton");
            this.panelButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(239)));
            this.panelButton.Controls.Add(this.pictureBoxToCart2);
            this.panelButton.Controls.Add(this.pictureBoxToCart);
            this.panelButton.Controls.Add(this.buttonToList);
            this.panelButton.Name = "panelButton";
            // 
            // pictureBoxToCart2
            // 
            resources.ApplyResources(this.pictureBoxToCart2, "pictureBoxToCart2");
            this.pictureBoxToCart2.Name = "pictureBoxToCart2";
            // 
            // pictureBoxToCart
            // 
            resources.ApplyResources(this.pictureBoxToCart, "pictureBoxToCart");
            this.pictureBoxToCart.Name = "pictureBoxToCart";
            // 
            // noteUserControl
            // 
            resources.ApplyResources(this.noteUserControl, "noteUserControl");
            this.noteUserControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(239)));
            this.noteUserControl.InputPanelHeight = 0;
            this.noteUserControl.Name = "noteUserControl";
            // 
            // numericKeyboardSIP
            // 
            resources.ApplyResources(this.numericKeyboardSIP, "numericKeyboardSIP");
            this.numericKeyboardSIP.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(82)), ((System.Byte)(82)), ((System.Byte)(82)));
            this.numericKeyboardSIP.Name = "numericKeyboardSIP";
            // 
            // ProductToPayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(239)));
            this.Controls.Add(this.numericKeyboardSIP);
            this.Controls.Add(this.noteUserControl);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.statisticsUserControl);
            this.Controls.Add(this.priceUserControl);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.manilaHeader);
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "ProductToPayView";
            this.LostFocus += new System.EventHandler(this.Form_LostFocus);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
