/*
 * Search form for picking products to add to a recipe. The fill calls Presenter.Products with its
 * argument as a string, and the presenter answers through SetProducts. SetProducts groups products
 * under a separator per category name and stops if the fill is cancelled. Plain unit-counted
 * products with no QuantityBase get checkboxes for adding together with Add. Other products are
 * plain items, and a click opens a per-product view. A New header item opens the add-product view,
 * seeded with the search text.
 */
namespace CarroDeLaCompra.Views.Products
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CarroDeLaCompra.Entities;
    using CarroDeLaCompra.Presenters.Products;
    using CarroDeLaCompra.Views.Common;
    using CarroDeLaCompra.Views.Resources.TextUI;
    using CarroDeLaCompra.Views.Resources;

    public class ProductsToRecipeView : EntitySearchForm, IProductsToRecipeView, IProductsViewBase, IIsShoppingCartView, IView<ProductsToRecipePresenter>, IView
    {
        public ProductsToRecipeView()
        {
            manilaHeader.Text = TextUI.AddtoRecipe;
            pictureBox.Image = HeaderImages.header_folder_accept;
        }

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is read with as, so a non-string argument reaches Products as null.
            Presenter.Products(e.Argument as string);
        }

        protected override object FillListAsyncParameter()
        {
            // Trimmed so that surrounding spaces do not change the search.
            return this.textBoxFind.Text.Trim();
        }

        #region IProductsToRecipeView
        public bool IsShoppingCart { get; set; }

        public string RecipeId { get; set; }

        /// <summary>
        /// Exposes the fill's cancellation flag through the view interface.
        /// </summary>
        public bool CancellationPending { get { return FillListAsync_CancellationPending; } }

        public void SetProducts(IEnumerable<ProductEx> products)
        {
            var categoryId = string.Empty;

            foreach (var product in products)
            {
                if (FillListAsync_CancellationPending)
                {
                    break;
                }

                // A separator is added whenever the category name changes, so products must arrive
                // grouped by category to get one separator each. For example, categories A, B, A
                // yield three separators.
                if (categoryId != product.Category.Name)
                {
                    categoryId = product.Category.Name;
                    AddSeparator(categoryId);
                }

                // A checkbox appears only when there is no QuantityBase and the unit is Unit. A
                // product measured in another unit, or already given a base quantity, becomes a
                // clickable item instead.
                if (product.QuantityBase != null || product.QuantityUnit != QuantityUnit.Unit)
                {
                    AddNoCheckItem(product);
                }
                else
                {
                    AddCheckItem(product);
                }
            }

            // IndexListItem also counts the header items, so the limit item appears once more than
            // 40 indexed items have been placed.
            if(IndexListItem > 40)
            {
                AddMaxElementsItem();
            }
        }

        private void AddCheckItem(ProductEx pro)
        {
            var itemProduct = new ManilaPanelItemCheckBoxCustom()
            {
                MainText = pro.Name,
                SecondaryText = TextUI.AddtoRecipe,
                Id = pro.Id,
                YIndex = IndexListItem++,
                Image = Resources.ButtonImages.button_package_download
            };

            itemProduct.StatusChanged += new ManilaPanelItemCheckBoxCustom.StatusChangedEventHandler(listItemCheckBox_StatusChanged);

            AddItemToList(itemProduct);
        }

        private void AddNoCheckItem(ProductEx pro)
        {

            // The secondary text shows the recipe quantity and the long unit name when
            // QuantityBase exists, and the generic add text otherwise.
            var itemProduct = new ManilaPanelItemCustom()
            {
                MainText = pro.Name,
                SecondaryText = pro.QuantityBase != null ? string.Format(TextUI.InRecipe, pro.QuantityBase.Quantity, pro.LongStringQuantityUnit()) : TextUI.AddtoRecipe,
                Id = pro.Id,
                YIndex = IndexListItem++,
                Image = Resources.ButtonImages.button_package_download
            };

            AddItemToList(itemProduct);
        }

        /// <summary>
        /// Empties and hides the search box and disables the input panel.
        /// </summary>
        public void ClearSearch()
        {
            this.textBoxFind.Text = string.Empty;
            this.textBoxFind.Visible = false;
            this.textBoxFind.Text = string.Empty;
            this.inputPanel.Enabled = false;
        }
        #endregion

        #region IView
        public ProductsToRecipePresenter Presenter { get; set; }
        #endregion

        #region Properties
        public string MarketId { get; set; }
        #endregion

        #region EventHandler
        /// <summary>
        /// Enables Add as soon as one checked checkbox is found, ending the scan there.
        /// </summary>
        private void listItemCheckBox_StatusChanged(object Sender, bool Checked)
        {
            var addEnable = false;
            ManilaPanelItemCheckBoxCustom listItemCheckBox;

            for (int i = 0; i < kListControl.Count; i++)
            {
                listItemCheckBox = kListControl[i] as ManilaPanelItemCheckBoxCustom;

                if (listItemCheckBox != null && listItemCheckBox.Checked)
                {
                    addEnable = true;
                    break;
                }
            }

            menuItemAdd.Enabled = addEnable;
        }

        protected override void listItemNew_OnClick(CarroDeLaCompra.Views.Common.ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowAddProductToRecipeView(this.textBoxFind.Text.Trim());
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A list item click opens the product-to-recipe view for that item's Id, where the
        /// quantity can be set.
        /// </summary>
        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Presenter.ShowProductToRecipeView(panelItem.Id);
            Cursor.Current = Cursors.Default;
        }

        protected override void AddHeaderList()
        {
            base.AddHeaderList();

            var textFind = this.textBoxFind.Text.Trim();

            // When text has been typed, the New item offers to add that name without a category;
            // for example, typing rice offers to add rice.
            var newProduct = new ManilaPanelItemCustom()
            {
                MainText = TextUI.New,
                SecondaryText = string.IsNullOrEmpty(textFind) ? TextUI.AddNewProdutWIthOutCategory : string.Format(TextUI.AddXWithoutCategory, textFind),
                YIndex = IndexListItem++,
                Image = Resources.ButtonImages.button_package_add,
                Mode = ManilaItemMode.listItemNew
            };

            this.kListControl.AddItem(newProduct);
        }

        /// <summary>
        /// Collects checked checkbox Ids in list order; products shown without a checkbox are never
        /// included.
        /// </summary>
        protected override void menuItemAdd_Click(object sender, System.EventArgs e)
        {
            var productIds = new List<string>();

            ManilaPanelItemCheckBoxCustom listItemCheckBox;

            for (int i = 0; i < kListControl.Count; i++)
            {
                listItemCheckBox = kListControl[i] as ManilaPanelItemCheckBoxCustom;

                if (listItemCheckBox != null && listItemCheckBox.Checked)
                {
                    productIds.Add(listItemCheckBox.Id);
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            Presenter.AddProduct(productIds);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Presenter.BackView();

            Cursor.Current = Cursors.Default;
        }

        protected override void Form_Activated(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            // Add starts disabled on every activation, since the list is rebuilt and nothing is
            // ticked yet.
            menuItemAdd.Enabled = false;
            FillListAsync();

            Cursor.Current = Cursors.Default;
        }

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
