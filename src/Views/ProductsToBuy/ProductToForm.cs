/*
 * Base form for the product-to-buy screens: it builds the menu, header, price, statistics and note
 * controls. It also coordinates the system soft input panel with a custom numeric keyboard. Child
 * controls request the system panel through InputPanelChange events, which this form turns into
 * inputPanel.Enabled. When the panel's enabled state changes, the note control is informed, and
 * turning it on hides the numeric keyboard. Menu and Activated handlers are empty virtual methods
 * for subclasses, and closing the form calls PresenterBase.Exit.
 */
#region Usings
using System;
using System.Windows.Forms;
using System.Drawing;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Entities;
using Microsoft.WindowsCE.Forms;
using System.ComponentModel;
#endregion

namespace CarroDeLaCompra.Views.ProductsToBuy
{
	public class ProductToForm : System.Windows.Forms.Form
    {
        #region Attributes

        private IContainer components;

        private System.Windows.Forms.MainMenu mainMenu;

        private System.Windows.Forms.MenuItem menuItemMenu;

        private System.Windows.Forms.MenuItem menuItemEdit;

        protected ManilaHeader manilaHeader;

        protected System.Windows.Forms.MenuItem menuItemDelete;

        private InputPanel inputPanel;

        protected System.Windows.Forms.MenuItem menuItemDone;

        protected System.Windows.Forms.PictureBox pictureBox;

        protected PriceUserControl priceUserControl;

        protected NoteUserControl noteUserControl;

        protected StatisticsUserControl statisticsUserControl;

        /// <summary>
        /// Handed to the price control in CustomInitializeComponent; this form itself only hides
        /// it.
        /// </summary>
        private NumericKeyboardSIP numericKeyboardSIP;

        private System.Windows.Forms.MenuItem menuItemChangeCategory;

        protected System.Windows.Forms.MenuItem menuItemCancel;

        private System.Windows.Forms.MenuItem menuItem1;

        protected System.Windows.Forms.MenuItem menuItemChangeMarket;

 
        #endregion

        #region Constructors

        public ProductToForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it reads and subscribes to controls created
            // there. It also replaces the note control's designer InputPanelHeight of 0 with the
            // panel's real height.
            CustomInitializeComponent();
        }

        #endregion

        #region UI Events

        private void CustomInitializeComponent()
        {
            this.manilaHeader.FontStyle = FontStyle.Bold;
            this.priceUserControl.NumericKeyboardSIP = numericKeyboardSIP;
            this.priceUserControl.InputPanelChange += new EventHandler<EnableEventArgs>(CommonControl_InputPanelChange);
            statisticsUserControl.InputPanelChange += new EventHandler<EnableEventArgs>(CommonControl_InputPanelChange);
            noteUserControl.InputPanelHeight = this.inputPanel.Bounds.Height;            
            noteUserControl.InputPanelChange += new EventHandler<EnableEventArgs>(CommonControl_InputPanelChange);
        }

        /// <summary>
        /// Shared target for the child controls' InputPanelChange events, so each control can show
        /// or hide the system keyboard without holding the panel.
        /// </summary>
        void CommonControl_InputPanelChange(object sender, EnableEventArgs e)
        {
            this.inputPanel.Enabled = e.IsEnable;
        }

        #endregion
        
        #region Virtual events

        /// <summary>
        /// Empty so the menu wiring in InitializeComponent works when a subclass does not override
        /// a given item.
        /// </summary>
        protected virtual void menuItemDone_Click(object sender, EventArgs e)
        { 
            
        }

        protected virtual void menuItemCancel_Click(object sender, EventArgs e)
        { 
            
        }

        protected virtual void menuItemEdit_Click(object sender, EventArgs e)
        { 
        
        }

        protected virtual void menuItemDelete_Click(object sender, EventArgs e)
        { 
            
        
        }

        protected virtual void menuItemExit_Click(object sender, EventArgs e)
        { 
        
        }

        protected virtual void menuItemChangeCategory_Click(object sender, EventArgs e)
        { 
        
        }

        protected virtual void menuItemChangeMarket_Click(object sender, EventArgs e)
        { 
        
        }

        protected virtual void Form_Activated(object sender, EventArgs e)
        { 
        
        }
        #endregion

        #region Non-Virtual Events
        /// <summary>
        /// Taps on the form, header, price and statistics controls hide both keyboards.
        /// </summary>
        private void hideInputPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.inputPanel.Enabled = false;
            this.numericKeyboardSIP.Visible = false;
        }

        private void inputPanel_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps one keyboard on screen: when the system panel comes up while the numeric
            // keyboard shows, the numeric one is hidden.
            if (numericKeyboardSIP.Visible && inputPanel.Enabled)
            {
            numericKeyboardSIP.Visible = false;
            }
            
            // Passed on each change, on or off, so the note control follows the panel's state.
            noteUserControl.InputPanelEnable = inputPanel.Enabled;
        }

        void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Runs on every close of a product-to-buy form, under a wait cursor.
            Presenters.PresenterBase.Exit();
            Cursor.Current = Cursors.Default;
        }
        private void Form_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Moves focus to the header when the form loses focus; any exception from Focus is
                // discarded.
                this.manilaHeader.Focus();
            }
            catch
            {
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Dispose the components used in the form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing )
            {
                // components holds the input panel, so disposing the container also disposes that
                // panel.
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductToForm));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemDone = new System.Windows.Forms.MenuItem();
            this.menuItemMenu = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemChangeCategory = new System.Windows.Forms.MenuItem();
            this.menuItemChangeMarket = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.manilaHeader = new MichyPrima.ManilaDotNetSDK.ManilaHeader();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.priceUserControl = new CarroDeLaCompra.Views.Common.PriceUserControl();
            this.statisticsUserControl = new CarroDeLaCompra.Views.Common.StatisticsUserControl();
            this.noteUserControl = new CarroDeLaCompra.Views.Common.NoteUserControl();
            this.numericKeyboardSIP = new CarroDeLaCompra.Views.Common.NumericKeyboardSIP();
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
            this.menuItemMenu.MenuItems.Add(this.menuItemDelete);
            this.menuItemMenu.MenuItems.Add(this.menuItemCancel);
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
            // menuItemDelete
            // 
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItemCancel
            // 
            resources.ApplyResources(this.menuItemCancel, "menuItemCancel");
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // manilaHeader
            // 
            resources.ApplyResources(this.manilaHeader, "manilaHeader");
            this.manilaHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.manilaHeader.Name = "manilaHeader";
            this.manilaHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            // 
            // inputPanel
            // 
            this.inputPanel.EnabledChanged += new EventHandler(inputPanel_EnabledChanged);
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            // 
            // priceUserControl
            // 
            resources.ApplyResources(this.priceUserControl, "priceUserControl");
            this.priceUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.priceUserControl.MarketColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.priceUserControl.Name = "priceUserControl";
            this.priceUserControl.NumericKeyboardSIP = null;
            this.priceUserControl.Price = 0;
            this.priceUserControl.Quantity = 0F;
            this.priceUserControl.UnitLabelText = "und.";
            this.priceUserControl.MouseDown += new MouseEventHandler(hideInputPanel_MouseDown);
            // 
            // statisticsUserControl
            // 
            resources.ApplyResources(this.statisticsUserControl, "statisticsUserControl");
            this.statisticsUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.statisticsUserControl.Name = "statisticsUserControl";
            this.statisticsUserControl.MouseDown += new MouseEventHandler(hideInputPanel_MouseDown);
            // 
            // noteUserControl
            // 
            resources.ApplyResources(this.noteUserControl, "noteUserControl");
            this.noteUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.noteUserControl.InputPanelHeight = 0;
            this.noteUserControl.Name = "noteUserControl";
            // 
            // numericKeyboardSIP
            // 
            resources.ApplyResources(this.numericKeyboardSIP, "numericKeyboardSIP");
            this.numericKeyboardSIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.numericKeyboardSIP.Name = "numericKeyboardSIP";
            // 
            // ProductToForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.numericKeyboardSIP);
            this.Controls.Add(this.noteUserControl);
            this.Controls.Add(this.statisticsUserControl);
            this.Controls.Add(this.priceUserControl);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.manilaHeader);
            this.Menu = this.mainMenu;
            this.Name = "ProductToForm";
            this.LostFocus += new System.EventHandler(this.Form_LostFocus);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.Closing += new CancelEventHandler(this.Form_Closing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
