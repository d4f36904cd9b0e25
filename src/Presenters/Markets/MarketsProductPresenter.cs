/*
 * Drives the markets panel when it is opened for a single product: it lists markets with that
 * product's quantity in each, and picking a market opens the add or edit screen for the product
 * there. The view's IsShoppingCart flag decides, in each method, whether the cart logic or the
 * shopping-list logic is queried.
 */
using System;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Markets;

namespace CarroDeLaCompra.Presenters.Markets
{
    public class MarketsProductPresenter : MarketsPresenterBase<IMarketsProductView>
    {
        /// <summary>
        /// Typed copy of the same view passed to the base, kept so ProductId is reachable; it hides
        /// the base's view property.
        /// </summary>
        private IMarketsProductView view;
        private IProductsToBuyLogic productsToBuyLogic;
        private IProductsToPayLogic productsToPayLogic;

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        /// <param name="view">Vista que hace uso del panel de mercados.</param>
        /// <param name="logic">Lógica que hace uso del panel de mercados.</param>
        /// <param name="productsToBuyLogic">Lógica de la lista de la compra.</param>
        /// <param name="productsToPayLogic">Lógica del carro de la compra.</param>
        public MarketsProductPresenter(IMarketsProductView view, IMarketsLogic logic, IProductsToBuyLogic productsToBuyLogic, IProductsToPayLogic productsToPayLogic)
            : base(view, logic)
        {
            this.view = view;
            this.productsToBuyLogic = productsToBuyLogic;
            this.productsToPayLogic = productsToPayLogic;
        }

        public override void Markets()
        {
            // Passes a lookup function instead of a quantity so the logic can ask, market by
            // market, whether the product is already there.
            view.SetProductMarkets(logic.ProductMarketsFromProduct(view.ProductId, GetQuantity()));
        }

        public override void SelectMarket(string marketId)
        {
            ApplicationRoot.ActualMarket = logic.Get(marketId);
            // Null means the product has no entry in that market yet for the current cart or list.
            QuantityBase quantity = view.IsShoppingCart ? (QuantityBase)productsToPayLogic.ProductInCart(view.ProductId, marketId) : (QuantityBase)productsToBuyLogic.ProductInList(view.ProductId, marketId);

            // Four cases: no entry opens an add view, an existing entry opens an edit view, each
            // for the cart or the list.
            IStatisticView statisticView = quantity == null 
                                ? view.IsShoppingCart ? (IStatisticView)ApplicationRoot.Container.Resolve<Views.ProductsToPay.IAddProductToPayView>() : (IStatisticView)ApplicationRoot.Container.Resolve<Views.ProductsToBuy.IAddProductToBuyView>()
                                : view.IsShoppingCart ? (IStatisticView)ApplicationRoot.Container.Resolve<Views.ProductsToPay.IEditProductToPayView>() : (IStatisticView)ApplicationRoot.Container.Resolve<Views.ProductsToBuy.IEditProductToBuyView>();
            
            // Add views receive the product id, while edit views receive the existing entry's id.
            statisticView.ProductToId = quantity == null 
                             ? this.view.ProductId : quantity.Id;
            
            Navigator.Current.NavigateWithoutHistory(statisticView);
        }

        private Func<string, string, QuantityBase> GetQuantity()
        {
            // The cart-or-list choice is made once, when the function is built, not each time it
            // is called.
            return view.IsShoppingCart ? new Func<string, string, QuantityBase>((string prodId, string markId) => productsToPayLogic.ProductInCart(prodId, markId))
                                       : new Func<string, string, QuantityBase>((string prodId, string markId) => productsToBuyLogic.ProductInList(prodId, markId));
        }

        public override void ShowAddMarketView()
        {
            IAddMarketView view = ApplicationRoot.Container.Resolve<IAddMarketView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            // Unlike the base version, passes the product id so AddMarketPresenter creates the
            // market together with this product.
            view.ProductId = this.view.ProductId;
            Navigator.Current.Navigate(view);
        }

        public void ShowMarketsToProduct()
        {
            IMarketsToProductView view = ApplicationRoot.Container.Resolve<IMarketsToProductView>();
            view.ProductId = this.view.ProductId;
            view.IsShoppingCart = this.view.IsShoppingCart;
            Navigator.Current.Navigate(view);
        }
    }
}
