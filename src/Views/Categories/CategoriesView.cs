/*
 * Windows Forms list screen showing categories in either shopping-list or shopping-cart mode. It
 * forwards each user action to its CategoriesPresenter. Every activation sets the title from
 * IsShoppingCart and refills the list. AddHeaderList builds the fixed rows, and FilListAsyncDoWork
 * asks the presenter for categories, which come back through SetCategories. That fill runs as
 * background work, so SetCategories reaches the menu through Invoke. Presenter and IsShoppingCart
 * must be set before the form is activated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources.TextUI;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Presenters.Categories;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Views.Categories
{
    public class CategoriesView : ManilaListForm, ICategoriesView
    {
        public CategoriesView()
            : base()
        {
            InitializeComponent();
            manilaHeader.Text = TextUI.ChooseCategory;
            
            pictureBox.Image = HeaderImages.header_database;
            pictureBoxFind.Image = CommonImages.find_button;
        }

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs as DoWork of the asynchronous fill; the presenter answers by calling
            // SetCategories on this same thread.
            Presenter.Categories();
        }

        protected override void AddHeaderList()
        {
            base.AddHeaderList();
            // Both items start disabled on every rebuild, so a refill with fewer categories does
            // not leave them on.
            menuItemDelete.Enabled = menuItemOrder.Enabled = false;
            // Each header row takes the next YIndex from IndexListItem, and SetCategories goes on
            // numbering category rows from there.
            kListControl.AddItem(new ManilaPanelItemCustom()
                {
                    MainText = TextUI.NewShe,
                    SecondaryText = TextUI.AddNewCategory,
                    YIndex = IndexListItem++,
                    Image = ButtonImages.button_add_to_database,
                    Mode = ManilaItemMode.listItemNew
                });
            // The Recipes row only appears on the shopping list. The header therefore has one row
            // fewer in cart mode, which the Count thresholds in SetCategories allow for.
            if (!this.IsShoppingCart)
            {
                kListControl.AddItem(new ManilaPanelItemCustom()
                {
                    MainText = TextUI.Recipes,
                    SecondaryText = TextUI.AddRecipeProducts,
                    YIndex = IndexListItem++,
                    Image = ButtonImages.button_folder_full,
                    Mode = ManilaItemMode.listItemRecipe
                });
            }
            // The separator is the last header row: three rows in list mode, two in cart mode.
            kListControl.AddItem(new ManilaPanelItemSeparator()
            {
                Text = TextUI.Categories,
                YIndex = IndexListItem++
            });
        }
        #region ICategoriesView Members

        public Presenters.Categories.CategoriesPresenter Presenter
        {
            get;
            set;
        }
        #endregion
        #region IFillListSync Members

        /// <summary>
        /// Always false; the loop in SetCategories checks FillListAsync_CancellationPending
        /// instead.
        /// </summary>
        public bool CancellationPending
        {
            get { return false; }
        }
        #endregion
        #region IAddItemsAsync Members

        /// <summary>
        /// Set by whoever opens the view; it decides the title, whether the Recipes row appears and
        /// the menu thresholds.
        /// </summary>
        public bool IsShoppingCart
        {
            get;
            set;
        }

        public void SetCategories(IEnumerable<CategoryEx> categories)
        {
            foreach (var category in categories)
            {
                // On cancellation the remaining categories are not added and the menu items keep
                // whatever state they have reached.
                if (FillListAsync_CancellationPending)
                    break;
                // Id carries the category id that listItem_OnClick later passes to SelectCategory.
                this.AddItemToList(new ManilaPanelItemCustom()
                {
                    MainText = category.Name,
                    SecondaryText = string.Format(TextUI.HasProducts, category.ProductCount),
                    Id = category.Id,
                    YIndex = IndexListItem++,
                    Image = ButtonImages.button_download_database
                });
                // kListControl.Count includes the header rows, not only the categories; the cart
                // has no Recipes row. Checking Enabled first means each Invoke is made at most once
                // per fill. Order needs one more row than Delete.
                if (!this.menuItemDelete.Enabled && this.kListControl.Count > (IsShoppingCart ? 2 : 3))
                    this.Invoke(new System.Action(() =>
                        {
                            menuItemDelete.Enabled = true;
                        }));
                // Example in list mode: three header rows plus the first category gives Count 4,
                // above 3, so Delete turns on; the second category gives 5, above 4, so Order
                // turns on. In cart mode the same happens at 3 and 4.
                if (!this.menuItemOrder.Enabled && this.kListControl.Count > (IsShoppingCart ? 3 : 4))
                    this.Invoke(new System.Action(() =>
                        {
                            menuItemOrder.Enabled = true;
                        }));
            }
        }
        #endregion
        #region Events

        private void menuItemNew_Click(object sender, EventArgs e)
        {
            // Each handler shows the wait cursor only while the presenter call runs on the UI
            // thread.
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowAddCategoryView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowDeleteCategoriesView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Back();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemOrder_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowOrderCategoriesView();
            Cursor.Current = Cursors.Default;
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ExitApplication();
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemNew_OnClick(CarroDeLaCompra.Views.Common.ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowAddCategoryView();
            Cursor.Current = Cursors.Default;
        }

        protected override void listItem_OnClick(CarroDeLaCompra.Views.Common.ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            // panelItem.Id is the category id stored in SetCategories.
            Presenter.SelectCategory(panelItem.Id);
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemRecipe_OnClick(CarroDeLaCompra.Views.Common.ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowRecipesView();
            Cursor.Current = Cursors.Default;
        }

        private void CommonFind_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowProductsSearchView();
            Cursor.Current = Cursors.Default;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Refilling on every activation means returning from another screen shows current
            // category data.
            this.Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            this.FillListAsync();
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #region IView Members

        /// <summary>
        /// Explicit IView members route Hide and Show to the Form's own methods.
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
        #region Innecesary
        /// <summary>
        /// kListControl, pictureBox and manilaHeader are only configured here, not created. The
        /// header, pictureBoxFind and menuItemFind all share CommonFind_Click, so each one opens
        /// the product search.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoriesView));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemFind = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemOrder = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.pictureBoxFind = new System.Windows.Forms.PictureBox();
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
            this.manilaHeader.Click += new System.EventHandler(this.CommonFind_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItemBack);
            this.mainMenu.MenuItems.Add(this.menuItem2);
            // 
            // menuItemBack
            // 
            resources.ApplyResources(this.menuItemBack, "menuItemBack");
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.MenuItems.Add(this.menuItemFind);
            this.menuItem2.MenuItems.Add(this.menuItem4);
            this.menuItem2.MenuItems.Add(this.menuItemNew);
            this.menuItem2.MenuItems.Add(this.menuItemOrder);
            this.menuItem2.MenuItems.Add(this.menuItemDelete);
            this.menuItem2.MenuItems.Add(this.menuItem1);
            this.menuItem2.MenuItems.Add(this.menuItemExit);
            // 
            // menuItemFind
            // 
            resources.ApplyResources(this.menuItemFind, "menuItemFind");
            this.menuItemFind.Click += new System.EventHandler(this.CommonFind_Click);
            // 
            // menuItem4
            // 
            resources.ApplyResources(this.menuItem4, "menuItem4");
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
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // pictureBoxFind
            // 
            resources.ApplyResources(this.pictureBoxFind, "pictureBoxFind");
            this.pictureBoxFind.Name = "pictureBoxFind";
            this.pictureBoxFind.Click += new System.EventHandler(this.CommonFind_Click);
            // 
            // CategoriesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pictureBoxFind);
            this.Menu = this.mainMenu;
            this.Name = "CategoriesView";
            this.Controls.SetChildIndex(this.kListControl, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.pictureBoxFind, 0);
            this.ResumeLayout(false);

        }

        private MainMenu mainMenu;
        private MenuItem menuItemBack;
        private MenuItem menuItem2;
        private MenuItem menuItem1;
        private MenuItem menuItemExit;
        /// <summary>
        /// menuItemNew and menuItemDelete are protected, so subclasses can reach them; the other
        /// menu fields are private.
        /// </summary>
        protected MenuItem menuItemNew;
        protected MenuItem menuItemDelete;
        private MenuItem menuItemOrder;
        private PictureBox pictureBoxFind;
        private MenuItem menuItemFind;
        private MenuItem menuItem4;

        #endregion
    }
}
