/*
 * Presenter behind the market editing screen, keyed by the view's MarketId: it loads that market
 * and its products from the logic layers and writes them into the view. It opens the product
 * picker for the same market. It saves the new name together with the products to release, then
 * returns through the global navigator.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Products;

namespace CarroDeLaCompra.Presenters.Markets
{
	public class EditMarketPresenter
	{
		private IEditMarketView view;
		private IMarketsLogic logic;
		private IProductsLogic productLogic;

		public EditMarketPresenter(IEditMarketView view, IMarketsLogic logic, IProductsLogic productLogic)
		{
			this.view = view;
			this.logic = logic;
			this.productLogic = productLogic;
		}

		public void Market()
		{
			view.SetMarket(this.logic.Get(view.MarketId));
		}

		public void Cancel()
		{
			Navigator.Current.GoBack();
		}

		/// <summary>
		/// The product list opens for the market being edited, view.MarketId, which need not be
		/// the current market.
		/// </summary>
		public void ShowAddProductsToMarketView()
		{
			IProductsToMarketView productsToMarketView = ApplicationRoot.Container.Resolve<IProductsToMarketView>();
			// The picker gets the list or cart flag from this screen.
			productsToMarketView.IsShoppingCart = view.IsShoppingCart;
			productsToMarketView.MarketId = view.MarketId;
			Navigator.Current.Navigate(productsToMarketView);
		}

		public void ProductFromMarket()
		{
			view.SetProductsFromMarket(this.productLogic.FindByMarket(view.MarketId));
		}

		public void Update(string marketName, IEnumerable<string> productsToLiberate)
		{
			// Going back happens only after the update returns, so if it throws, the screen stays
			// open.
			this.logic.Update(view.MarketId,marketName, productsToLiberate);
			Navigator.Current.GoBack();
		}

	}
}
