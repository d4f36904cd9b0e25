/*
 * Shared presenter base for product screens that work on either the shopping cart or the shopping
 * list, chosen by view.IsShoppingCart. Each helper uses the cart logic in cart mode and the list
 * logic otherwise, always scoped to ApplicationRoot.ActualMarket. The views it navigates to are
 * resolved from the application container.
 */
using System;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.ProductsToPay;

namespace CarroDeLaCompra.Presenters.Products
{
    public abstract class ProductsPresenterBase<TView>: ProductSearchBase<TView>
        where TView : IProductsViewBase
    {
        #region Protected Properties
        protected IProductsToBuyLogic productsToBuyLogic { get; set; }
        protected IProductsToPayLogic productsToPayLogic { get; set; }
        #endregion

        #region Constructores
        protected ProductsPresenterBase(TView view, IProductsLogic Logic, IProductsToBuyLogic productsToBuyLogic, IProductsToPayLogic productsToPayLogic) 
            : base(view, Logic)        
        {            
            this.productsToBuyLogic = productsToBuyLogic;
            this.productsToPayLogic = productsToPayLogic;
        }                                     
        #endregion        

        #region Private Methods
        /// <summary>
        /// Opens an add view, passing the product id, when the product has no entry yet in the
        /// current market. When it has one, it opens an edit view and passes the entry's own id
        /// instead.
        /// </summary>
        protected void ShowProductQuantityView(string productId)
        {
            // The cast to QuantityBase gives both branches of the conditional a single common
            // type.
            QuantityBase productQuantity = view.IsShoppingCart ? (QuantityBase)productsToPayLogic.ProductInCart(productId, ApplicationRoot.ActualMarket.Id) : productsToBuyLogic.ProductInList(productId, ApplicationRoot.ActualMarket.Id);

            IStatisticView productQuantityView = null;
            if (productQuantity == null) {
                productQuantityView = view.IsShoppingCart ? (IStatisticView)ApplicationRoot.Container.Resolve<IAddProductToPayView>() : ApplicationRoot.Container.Resolve<Views.ProductsToBuy.IAddProductToBuyView>();                
                productQuantityView.ProductToId = productId;                    
            }
            else
            {
                productQuantityView = view.IsShoppingCart ? (IStatisticView)ApplicationRoot.Container.Resolve<IEditProductToPayView>() : ApplicationRoot.Container.Resolve<Views.ProductsToBuy.IEditProductToBuyView>();
                productQuantityView.ProductToId = productQuantity.Id;
            }

            Navigator.Current.Navigate(productQuantityView);  
        }

        protected void ShowMarketsProductView(string productId)
        {
            IMarketsProductView view = ApplicationRoot.Container.Resolve<IMarketsProductView>();            
            view.ProductId = productId;
            // The new view inherits cart mode, so its follow-up actions act on the same
            // collection.
            view.IsShoppingCart = this.view.IsShoppingCart;
            Navigator.Current.Navigate(view);  
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }

        /// <summary>
        /// Returns a lookup from product id to its entry in the current market. ActualMarket is
        /// read each time the function runs, not when it is built.
        /// </summary>
        protected override Func<string, QuantityBase> GetQuantity()
        {
            return view.IsShoppingCart ? 
                (x => this.productsToPayLogic.ProductInCart(x, ApplicationRoot.ActualMarket.Id))
                :
                (x => this.productsToBuyLogic.ProductInList(x, ApplicationRoot.ActualMarket.Id));
        }
        #endregion
    }
}
