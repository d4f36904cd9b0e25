/*
 * Handles the product search screen: choosing a product, adding several to the cart or the list at
 * once, and moving to the category, market and new-product screens. Each action passes the view's
 * cart mode on, so the next screen works on the same collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Views.Markets;

namespace CarroDeLaCompra.Presenters.Products
{
    public class ProductsSearchPresenter : ProductsPresenterBase<IProductsSearchView>
    {
        public ProductsSearchPresenter(IProductsSearchView view, IProductsLogic logic, IProductsToBuyLogic productsToBuyLogic, IProductsToPayLogic productsToPayLogic)
            : base(view, logic, productsToBuyLogic, productsToPayLogic)
        {        
        }

        /// <summary>
        /// The new-product screen gets the typed name prefilled and the category from
        /// logic.LiberateCategoryId, and is opened without adding a history entry.
        /// </summary>
        public void ShowAddProductViewByName(string name)
        {
            var view = ApplicationRoot.Container.Resolve<IAddProductView>();
            view.CategoryId = logic.LiberateCategoryId;
            view.IsShoppingCart = this.view.IsShoppingCart;
            view.Name = name;
            Navigator.Current.NavigateWithoutHistory(view);
        }

        public void AddProduct(IEnumerable<string> productsToAdd)
        {
            // An empty selection adds nothing and moves to the cart or list screen instead. A
            // non-empty one is added to the current market, and the search view reloads and stays
            // open.
            if (productsToAdd.Count() == 0)
            {
                ShowProductsToView();
            }
            else
            {
                if (view.IsShoppingCart)
                {
                    productsToPayLogic.AddProduct(productsToAdd, ApplicationRoot.ActualMarket.Id);
                }
                else
                {
                    productsToBuyLogic.AddProduct(productsToAdd, ApplicationRoot.ActualMarket.Id);
                }
                view.Reload();                
            }
        }

        private void ShowProductsToView()
        {
            if (view.IsShoppingCart)
            {
                Navigator.Current.Navigate<Views.ProductsToPay.IProductsToPayView>();
            }
            else
            {
                Navigator.Current.Navigate<Views.ProductsToBuy.IProductsToBuyView>();
            }
        }

        public void SelectProduct(string productId)
        {
            // The per-market screen is used only for the list when all markets are shown; the
            // cart, or a single chosen market, goes straight to the quantity screen.
            if (view.IsShoppingCart || !ApplicationRoot.AllMarkets)
            {
                ShowProductQuantityView(productId);
            }
            else
            {
                ShowMarketsProductView(productId);
            }            
        }

        public void ShowCategoriesView()
        {
            var view = ApplicationRoot.Container.Resolve<Views.Categories.ICategoriesView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            Navigator.Current.NavigateWithoutHistory(view);
        }        
        

        public void ShowMarketsView()
        {
            var view = ApplicationRoot.Container.Resolve<Views.Markets.IMarketsView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            view.CanAllMarkets = true;
            Navigator.Current.Navigate(view);
        }
    }
}
