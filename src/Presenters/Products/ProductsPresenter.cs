/*
 * Backs the product list for one category, whose id it always reads from the view. Products loads
 * that category's products, filled without a market filter and with quantities from the base
 * class. The Show methods resolve a fresh view from the container, copy the category id and cart
 * flag onto it, and navigate there. SelectProduct routes to the quantity screen when the product
 * is already linked to the actual market, otherwise to the markets screen. Category disables
 * editing for the liberate category.
 */
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Products;

namespace CarroDeLaCompra.Presenters.Products
{
    public class ProductsPresenter : ProductsPresenterBase<IProductsView>
    {
        ICategoriesLogic categoriesLogic;
        IMarketsLogic marketLogic;

        public ProductsPresenter(IProductsView view,
            IProductsLogic Logic,
            IProductsToBuyLogic productsToBuyLogic,
            IProductsToPayLogic productsToPayLogic,
            ICategoriesLogic categoriesLogic,
            IMarketsLogic marketLogic)
            : base(view, Logic, productsToBuyLogic, productsToPayLogic)
        {
            this.categoriesLogic = categoriesLogic;
            this.marketLogic = marketLogic;
        }

        public void Products()
        {
            // Passes null for the market id, this presenter for cancellation checks, and the
            // delegate returned by GetQuantity for per-product quantities.
            view.SetProducts(logic.FillProducts(logic.FindByCategory(view.CategoryId), null, this, GetQuantity()));
        }

        public void ShowAddProductView()
        {
            // The local view shadows the field; this.view below still means the products view
            // whose values are copied across.
            IAddProductView view = ApplicationRoot.Container.Resolve<IAddProductView>();
            view.CategoryId = this.view.CategoryId;
            view.IsShoppingCart = this.view.IsShoppingCart;
            // Clears the name so the add screen starts empty even if the container returns a
            // reused instance.
            view.Name = string.Empty;

            Navigator.Current.Navigate(view);
        }

        public void ShowEditCategoryView()
        {
            IEditCategoryView view = ApplicationRoot.Container.Resolve<IEditCategoryView>();
            view.CategoryId = this.view.CategoryId;
            view.IsShoppingCart = this.view.IsShoppingCart;

            Navigator.Current.Navigate(view);
        }

        public void DeleteCategory()
        {
            // Deletes the category shown here and returns, since this screen has nothing left to
            // display.
            categoriesLogic.Delete(this.view.CategoryId);
            Navigator.Current.GoBack();
        }

        public void SelectProduct(string productId)
        {
            // Requires ApplicationRoot.ActualMarket to be set; a linked product goes to quantity
            // entry, an unlinked one to market selection first.
            if (marketLogic.ExistProductsMarket(productId, ApplicationRoot.ActualMarket.Id))
                ShowProductQuantityView(productId);
            else
                ShowMarketsProductView(productId);
        }

        public void Category()
        {
            // The liberate category is not editable, so editing is enabled only when the ids
            // differ.
            this.view.SetEditableCategory(this.view.CategoryId != logic.LiberateCategoryId);
            this.view.SetCategory(this.categoriesLogic.Get(this.view.CategoryId));
        }

        public void ShowOrderCategoriesView()
        {
            // Despite the method name, this opens the product ordering view for the current
            // category.
            IOrderProductsView view = ApplicationRoot.Container.Resolve<IOrderProductsView>();
            view.CategoryId = this.view.CategoryId;
            view.IsShoppingCart = this.view.IsShoppingCart;

            Navigator.Current.Navigate(view);
        }
    }
}
