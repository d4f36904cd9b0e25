/*
 * Drives the shopping-list screen: it loads the items to buy for the current market or for all
 * markets and hands them to the view with the number of markets in use. The remaining methods
 * resolve or navigate to related screens. Views that can also serve the cart are set to
 * IsShoppingCart = false before navigation.
 */
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.ProductsToPay;
using CarroDeLaCompra.Views.Sync;

namespace CarroDeLaCompra.Presenters.ProductsToBuy
{
    public class ProductsToBuyPresenter : PresenterBase
    {
        private IProductsToBuyView view;
        private IProductsToBuyLogic logic;

        public ProductsToBuyPresenter(IProductsToBuyView view, IProductsToBuyLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        /// <summary>
        /// With the global AllMarkets flag off, it loads the current market's items. If that market
        /// has none while at least one market is in use, it turns AllMarkets on for later calls as
        /// well and reloads everything. For example, 0 items here and UsedMarketsCount 2 switches
        /// the app to all markets.
        /// </summary>
        public void ProductsToBuy()
        {
            var marketsCount = logic.UsedMarketsCount;
            IEnumerable<Entities.ProductToBuyEx> productsToBuy;
            if (ApplicationRoot.AllMarkets)
                productsToBuy = logic.All(null);
            else
            {
                productsToBuy = logic.All(ApplicationRoot.ActualMarket.Id);
                if (productsToBuy.Count() == 0 && marketsCount != 0)
                {
                    ApplicationRoot.AllMarkets = true;
                    productsToBuy = logic.All(null);
                }
            }
            view.SetProductsToBuy(productsToBuy, marketsCount);
        }

        /// <summary>
        /// The flag is set before Navigate so it is already in place when the view activates.
        /// </summary>
        public void ShowCategoriesView()
        {
            ICategoriesView categoriesView = ApplicationRoot.Container.Resolve<ICategoriesView>();
            categoriesView.IsShoppingCart = false;
            Navigator.Current.Navigate(categoriesView);
        }

        /// <summary>
        /// The selected item's id is passed through the view's ProductToId property before
        /// navigation.
        /// </summary>
        public void SelectProduct(string idProductToBuy)
        {
            IProductToBuyView productToBuyView = ApplicationRoot.Container.Resolve<IProductToBuyView>();
            productToBuyView.ProductToId = idProductToBuy;
            Navigator.Current.Navigate(productToBuyView);
        }

        public void ShowDeleteProductsToBuyView()
        {
            Navigator.Current.Navigate<IDeleteProductsToBuyView>();
        }

        public void ShowProductsToPayView()
        {
            Navigator.Current.Navigate<IProductsToPayView>();
        }

        public void ExportData()
        {
            Navigator.Current.Navigate<ISyncView>();
        }

        public void ShowMarketsView()
        {
            IMarketsToBuyView marketsToBuyView = ApplicationRoot.Container.Resolve<IMarketsToBuyView>();
            marketsToBuyView.IsShoppingCart = false;
            Navigator.Current.Navigate(marketsToBuyView);
        }

        public void ShowProductsSearchView()
        {
            IProductsSearchView productsSearchView = ApplicationRoot.Container.Resolve<IProductsSearchView>();
            productsSearchView.IsShoppingCart = false;
            productsSearchView.ClearSearch();
            Navigator.Current.Navigate(productsSearchView);
        }
    }
}
