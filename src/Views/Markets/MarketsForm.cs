/*
 * Defines the market list screen: a header, a Back key and a menu with new, order, delete,
 * change-availability and exit entries, each bound to an empty virtual handler that subclasses
 * override.
 */
using System.Windows.Forms;
using System;
using CarroDeLaCompra.Views.Resources;
using System.Drawing;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Markets
{
    public class MarketsForm : ManilaListForm
    {
        private MainMenu mainMenu;
        private MenuItem menuItemBack;
        private MenuItem menuItemMenu;
        private MenuItem menuItemNew;
        private MenuItem menuItem5;
        private MenuItem menuItemExit;
        protected MenuItem menuItemOrder;
        protected MenuItem menuItemDelete;
        protected MenuItem menuItemChangeAvailability;
        private MenuItem menuItem1;

        public MarketsForm()
        {
            this.InitializeComponent();

            this.manilaHeader.Text = TextUI.ChooseMarket;
			this.pictureBox.Image = HeaderImages.header_shopping_cart;

            // Set after InitializeComponent, because ApplyResources there sets the item's Text and
            // would otherwise replace this one.
            this.menuItemChangeAvailability.Text = TextUI.ChangeAvailability + "...";
        }

        #region Eventos de los Botones

        /// <summary>
        /// The handlers do nothing here; the behaviour lives in the overrides.
        /// </summary>
        protected virtual void menuItemNew_Click(object sender, EventArgs e)
        {

        }

        protected virtual void menuItemBack_Click(object sender, EventArgs e)
        {

        }

        protected virtual void menuItemOrder_Click(object sender, EventArgs e)
        {

        }

        protected virtual void menuItemExit_Click(object sender, EventArgs e)
        {

        }

        protected virtual void menuItemDelete_Click(object sender, EventArgs e)
        {
            
        }

        protected virtual void menuItemChangeAvailability_Click(object sender, EventArgs e)
        {
            
        }

        #endregion

        #region Designer stuff

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketsForm));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItemMenu = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemOrder = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemChangeAvailability = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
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
            this.mainMenu.MenuItems.Add(this.menuItemMenu);
            // 
            // menuItemBack
            // 
            resources.ApplyResources(this.menuItemBack, "menuItemBack");
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // menuItemMenu
            // 
            resources.ApplyResources(this.menuItemMenu, "menuItemMenu");
            this.menuItemMenu.MenuItems.Add(this.menuItemNew);
            this.menuItemMenu.MenuItems.Add(this.menuItemOrder);
            this.menuItemMenu.MenuItems.Add(this.menuItemDelete);
            this.menuItemMenu.MenuItems.Add(this.menuItem1);
            this.menuItemMenu.MenuItems.Add(this.menuItemChangeAvailability);
            this.menuItemMenu.MenuItems.Add(this.menuItem5);
            this.menuItemMenu.MenuItems.Add(this.menuItemExit);
            // 
            // menuItemNew
            // 
            resources.ApplyResources(this.menuItemNew, "menuItemNew");
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemOrder
            // 
            resources.ApplyResources(this.menuItemOrder, "menuItemOrder");
            this.menuItemOrder.Click += new System.EventHandler(this.menuItemOrder_Click);
            // 
            // menuItemDelete
            // 
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItemChangeAvailability
            // 
            resources.ApplyResources(this.menuItemChangeAvailability, "menuItemChangeAvailability");
            this.menuItemChangeAvailability.Click += new System.EventHandler(this.menuItemChangeAvailability_Click);
            // 
            // menuItem5
            // 
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // MarketsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Menu = this.mainMenu;
            this.Name = "MarketsForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
