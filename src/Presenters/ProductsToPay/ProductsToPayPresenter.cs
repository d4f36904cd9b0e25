/*
 * Drives the cart screen for the current market. ProductsToPay sends the market's products to pay,
 * together with the number of used markets, to the view; the other methods navigate to related
 * screens. Every view opened here that has an IsShoppingCart flag gets it set to true, so it opens
 * in cart mode instead of inheriting a value. FinishShopping closes the shopping for the current
 * market through the logic layer and then returns to the shopping list.
 */
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.ProductsToPay;
using CarroDeLaCompra.Views.Products;

namespace CarroDeLaCompra.Presenters.ProductsToPay
{
    public class ProductsToPayPresenter : PresenterBase
    {
        private IProductsToPayView view;
        private IProductsToPayLogic logic;

        public ProductsToPayPresenter(IProductsToPayView view, IProductsToPayLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        public void ProductsToPay()
        {
            view.SetProductsToPay(logic.All(ApplicationRoot.ActualMarket.Id), logic.NumUsedMarkets);
        }

        public void ShowCategoriesView()
        {
            var categoriesView = ApplicationRoot.Container.Resolve<ICategoriesView>();
            categoriesView.IsShoppingCart = true;
            Navigator.Current.Navigate(categoriesView);
        }


        public void SelectProduct(string idProductToPay)
        {
            var productToPayView = ApplicationRoot.Container.Resolve<IProductToPayView>();
            // The selected id reaches the detail view through ProductToId, which is set before
            // navigating.
            productToPayView.ProductToId = idProductToPay;            
            Navigator.Current.Navigate(productToPayView);
        }
        
        public void ShowProductsToBuyView()
        {
            Navigator.Current.Navigate<IProductsToBuyView>();
        }

        public void FinishShopping()
        {
            // Finishing is done first, so the shopping list is shown only after this logic call
            // has returned.
            logic.FinishShopping(ApplicationRoot.ActualMarket.Id);

            ShowProductsToBuyView();
        }
        
        public void ShowDeleteProductsToPayView()
        {
            Navigator.Current.Navigate<IDeleteProductsToPayView>();
        }

        public void ShowMarketsView()
        {
            var marketsView = ApplicationRoot.Container.Resolve<IMarketsToPayView>();
            marketsView.IsShoppingCart = true; 
            Navigator.Current.Navigate(marketsView);
        }
        public void ShowProductsSearchView()
        {
            var productsSearchView = ApplicationRoot.Container.Resolve<IProductsSearchView>();
            productsSearchView.IsShoppingCart = true;
            productsSearchView.ClearSearch();
            Navigator.Current.Navigate(productsSearchView);
        }
    }
}
