namespace CarroDeLaCompra.Views.Recipes {
    partial class RecipeView {
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.Label labelProducts;
        private System.Windows.Forms.MenuItem menuItemDone;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemEdit;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private Common.ManilaSeparatorProduct manilaSeparatorProduct;
        private System.Windows.Forms.MenuItem menuItemChangeMarket;

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecipeView));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemDone = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemChangeMarket = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.labelProducts = new System.Windows.Forms.Label();
            this.manilaSeparatorProduct = new CarroDeLaCompra.Views.Common.ManilaSeparatorProduct();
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
            this.mainMenu.MenuItems.Add(this.menuItemDone);
            this.mainMenu.MenuItems.Add(this.menuItem1);
            // 
            // menuItemDone
            // 
            resources.ApplyResources(this.menuItemDone, "menuItemDone");
            this.menuItemDone.Click += new System.EventHandler(this.menuItemDone_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.MenuItems.Add(this.menuItemEdit);
            this.menuItem1.MenuItems.Add(this.menuItemChangeMarket);
            this.menuItem1.MenuItems.Add(this.menuItemDelete);
            this.menuItem1.MenuItems.Add(this.menuItemCancel);
            this.menuItem1.MenuItems.Add(this.menuItem4);
            this.menuItem1.MenuItems.Add(this.menuItemExit);
            // 
            // menuItemEdit
            // 
            resources.ApplyResources(this.menuItemEdit, "menuItemEdit");
            this.menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
            // 
            // menuItemChangeMarket
            // 
            resources.ApplyResources(this.menuItemChangeMarket, "menuItemChangeMarket");
            this.menuItemChangeMarket.Click += new System.EventHandler(this.menuItemChangeMarket_Click);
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
            // menuItem4
            // 
            resources.ApplyResources(this.menuItem4, "menuItem4");
            // 
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // labelProducts
            // 
            resources.ApplyResources(this.labelProducts, "labelProducts");
            this.labelProducts.Name = "labelProducts";
            // 
            // manilaSeparatorProduct
            // 
            resources.ApplyResources(this.manilaSeparatorProduct, "manilaSeparatorProduct");
            this.manilaSeparatorProduct.BackColor = System.Drawing.SystemColors.Control;
            this.manilaSeparatorProduct.Name = "manilaSeparatorProduct";
            // 
            // RecipeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.Controls.Add(this.manilaSeparatorProduct);
            this.Controls.Add(this.labelProducts);
            this.Menu = this.mainMenu;
            this.Name = "RecipeView";
            this.Controls.SetChildIndex(this.labelProducts, 0);
            this.Controls.SetChildIndex(this.manilaSeparatorProduct, 0);
            this.Controls.SetChildIndex(this.kListControl, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.ResumeLayout(false);

        }
    }
}
