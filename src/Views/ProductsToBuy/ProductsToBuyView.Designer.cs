namespace CarroDeLaCompra.Views.ProductsToBuy
{
    partial class ProductsToBuyView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItemViewCart;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemNew;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItemExit;
        private Common.FootControl footControl;        
        private System.Windows.Forms.MenuItem menuItemSendToFriend;
        private System.Windows.Forms.MenuItem menuItem1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductsToBuyView));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemViewCart = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemSendToFriend = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.footControl = new CarroDeLaCompra.Views.Common.FootControl();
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
            this.mainMenu.MenuItems.Add(this.menuItemViewCart);
            this.mainMenu.MenuItems.Add(this.menuItem2);
            // 
            // menuItemViewCart
            // 
            resources.ApplyResources(this.menuItemViewCart, "menuItemViewCart");
            this.menuItemViewCart.Click += new System.EventHandler(this.menuItemViewCart_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.MenuItems.Add(this.menuItemNew);
            this.menuItem2.MenuItems.Add(this.menuItemDelete);
            this.menuItem2.MenuItems.Add(this.menuItem5);
            this.menuItem2.MenuItems.Add(this.menuItemSendToFriend);
            this.menuItem2.MenuItems.Add(this.menuItem1);
            this.menuItem2.MenuItems.Add(this.menuItemExit);
            // 
            // menuItemNew
            // 
            resources.ApplyResources(this.menuItemNew, "menuItemNew");
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemDelete
            // 
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItem5
            // 
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // menuItemSendToFriend
            // 
            resources.ApplyResources(this.menuItemSendToFriend, "menuItemSendToFriend");
            this.menuItemSendToFriend.Click += new System.EventHandler(this.menuItemSendToFriend_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // footControl
            // 
            resources.ApplyResources(this.footControl, "footControl");
            this.footControl.BackColor = System.Drawing.SystemColors.Control;
            this.footControl.IsShoppingCart = false;
            this.footControl.Items = "20";
            this.footControl.Name = "footControl";
            this.footControl.PriceTotal = "356,45€";
            // 
            // ProductsToBuyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.footControl);
            this.Menu = this.mainMenu;
            this.Name = "ProductsToBuyView";
            this.Controls.SetChildIndex(this.kListControl, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.footControl, 0);
            this.ResumeLayout(false);
        }

        #endregion
}
}
