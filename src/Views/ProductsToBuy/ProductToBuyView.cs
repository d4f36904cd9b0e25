using System;
using System.ComponentModel;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using Microsoft.WindowsCE.Forms;
using System.Resources;

using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public class ProductToBuyView : Form, IProductToBuyView, IStatisticView, IIsShoppingCartView, IView<Presenters.ProductsToBuy.ProductToBuyPresenter>, IView
    {
        public ProductToBuyView()
            : base()
        {
            InitializeComponent();
            CustomInitializeComponent();
        }

        private void CustomInitializeComponent()
        {
            this.manilaHeader.FontStyle = System.Drawing.FontStyle.Bold;
            this.Text = TextUI.ShoppingList;
            this.pictureBox.Image = HeaderImages.header_add_to_shopping_cart;
            this.pictureBoxToCart.Image = CommonImages.insert_to_shopping_cart_big;
            this.pictureBoxToCart2.Image = CommonImages.insert_to_shopping_cart_big;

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
        #region IProductToBuyView Members
        public string ProductToId { get; set; }
        #endregion

        #region IStatisticView Members
        public void SetStatistic(Entities.TotalStatistic statistic)
        {
            this.statisticsUserControl.Statistic = statistic;
        }
        #endregion

        #region IProductToBuyView Members
        public void SetProductToBuy(Entities.ProductToBuyEx productToBuy)
        {
            this.manilaHeader.Text = productToBuy.ProductMarket.Product.Name;
            this.priceUserControl.Quantity = productToBuy.Quantity;
            this.priceUserControl.Price = productToBuy.ProductMarket.Price;
            this.priceUserControl.MarketColor = productToBuy.ProductMarket.Market.Color;
            this.priceUserControl.UnitLabelText = productToBuy.ProductMarket.Product.ShortStringQuantityUnit();
            this.noteUserControl.Text = productToBuy.Note;

            this.isProductFromRecipe = !string.IsNullOrEmpty(productToBuy.RecipeId);
        }

        public Presenters.ProductsToBuy.ProductToBuyPresenter Presenter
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
                return false;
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

            this.Presenter.Product();
            this.Presenter.Statistic();
            Cursor.Current = Cursors.Default;
        }
        private void Form_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.buttonToCart.Focus();
            }
            catch { }
        }
        
        private void buttonToCart_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.ProductToCart(this.priceUserControl.Quantity, this.priceUserControl.Price, this.noteUserControl.Text);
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
            this.Presenter.UpdateProductToBuy(this.priceUserControl.Quantity, this.priceUserControl.Price, this.noteUserControl.Text);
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

        private void menuItemChangeMarket_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.ShowProductToBuyChangeMarketView();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductToBuyView));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemDone = new System.Windows.Forms.MenuItem();
            this.menuItemMenu = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemChangeCategory = new System.Windows.Forms.MenuItem();
            this.menuItemChangeMarket = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemDeleteFromList = new System.Windows.Forms.MenuItem();
            this.menuItemToCart = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemExist = new System.Windows.Forms.MenuItem();
            this.buttonToCart = new MichyPrima.ManilaDotNetSDK.ManilaButton();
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
            this.menuItemMenu.MenuItems.Add(this.menuItemChangeMarket);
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
            // menuItemChangeMarket
            // 
            resources.ApplyResources(this.menuItemChangeMarket, "menuItemChangeMarket");
            this.menuItemChangeMarket.Click += new System.EventHandler(this.menuItemChangeMarket_Click);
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
            this.menuItemToCart.Click += new System.EventHandler(this.buttonToCart_Click);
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
            // buttonToCart
            // 
            resources.ApplyResources(this.buttonToCart, "buttonToCart");
            this.buttonToCart.Name = "buttonToCart";
            this.buttonToCart.Click += new System.EventHandler(this.buttonToCart_Click);
            this.buttonToCart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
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
            this.panelButton.Controls.Add(this.buttonToCart);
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
            // ProductToBuyView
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
            this.Name = "ProductToBuyView";
            this.LostFocus += new System.EventHandler(this.Form_LostFocus);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        bool isProductFromRecipe = false;
        
        private IContainer components;

        private MainMenu mainMenu;
        private ManilaButton buttonToCart;
        private ManilaHeader manilaHeader;
        private MenuItem menuItemDone;
        private InputPanel inputPanel;
        private MenuItem menuItemMenu;
        private MenuItem menuItemEdit;
        private MenuItem menuItemDeleteFromList;
        private MenuItem menuItemToCart;

        private MenuItem menuItem4;
        private MenuItem menuItemExist;
        private PictureBox pictureBox;
        private MenuItem menuItemCancel;
        private Common.PriceUserControl priceUserControl;
        private Common.StatisticsUserControl statisticsUserControl;
        private Panel panelButton;
        private Common.NoteUserControl noteUserControl;
        private PictureBox pictureBoxToCart;
        private PictureBox pictureBoxToCart2;
        private Common.NumericKeyboardSIP numericKeyboardSIP;
        private MenuItem menuItemChangeCategory;
        private MenuItem menuItemChangeMarket;
        private MenuItem menuItem1;
    }
}
