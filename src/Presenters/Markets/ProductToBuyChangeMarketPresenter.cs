/*
 * Drives the screen for moving one product-to-buy to another market, identified by the view's
 * ProductToBuyId. Markets lists the markets the market logic returns for that item. SelectMarket
 * has the products-to-buy logic change the item's market, then leaves the screen. The navigation
 * methods open the add-market, markets-to-product and delete-markets views. Each passes on the
 * shopping-cart flag plus a product id or market id read from the stored item through
 * productsToBuyLogic.Get.
 */
namespace CarroDeLaCompra.Presenters.Markets
{
    using CarroDeLaCompra.Logic;
    using CarroDeLaCompra.Views.Markets;

    public class ProductToBuyChangeMarketPresenter : MarketsPresenterBase<IProductToBuyChangeMarketView>
    {
        private IProductToBuyChangeMarketView view;
        private IProductsToBuyLogic productsToBuyLogic;

        public ProductToBuyChangeMarketPresenter(IProductToBuyChangeMarketView view, IMarketsLogic logic, IProductsToBuyLogic productsToBuyLogic)
            : base(view, logic)
        {
            this.view = view;
            this.productsToBuyLogic = productsToBuyLogic;
        }

        public override void Markets()
        {
            view.SetMarkets(this.logic.MarketsFromProductToBuy(view.ProductToBuyId));
        }

        public override void SelectMarket(string marketId)
        {
            // The market is changed before GoBack, so the item is already updated when the
            // previous screen returns.
            this.productsToBuyLogic.ChangeMarket(this.view.ProductToBuyId, marketId);
            this.GoBack();
        }

        public override void ShowAddMarketView()
        {
            var view = ApplicationRoot.Container.Resolve<IAddMarketView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            view.ProductId = ProductId;
            Navigator.Current.Navigate(view);
        }

        public void ShowMarketsToProduct()
        {
            var view = ApplicationRoot.Container.Resolve<IMarketsToProductView>();
            view.ProductId = this.ProductId;
            view.IsShoppingCart = this.view.IsShoppingCart;
            Navigator.Current.Navigate(view);
        }
        
        /// <summary>
        /// Reads the stored item on every access, so each navigation sees its current ProductId
        /// rather than a cached value.
        /// </summary>
        private string ProductId { get { return this.productsToBuyLogic.Get(this.view.ProductToBuyId).ProductId; } }

        public override void ShowDeleteMarketsView()
        {
            var view = ApplicationRoot.Container.Resolve<IDeleteMarketsView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            // The item's current market is the one the delete screen is told to exclude.
            view.ExcudeMarketId = this.productsToBuyLogic.Get(this.view.ProductToBuyId).MarketId;
            Navigator.Current.Navigate(view);
        }
    }
}
