/*
 * Edits one entry of the to-buy list, identified by the view's ProductToId. It can update the
 * entry, delete it, delete every entry of its recipe in the same market, or move it into the
 * to-pay list. It can also open a screen to change the entry's market. Statistics and the shared
 * navigation come from StatisticPresenterBase.
 */
namespace CarroDeLaCompra.Presenters.ProductsToBuy
{
	using CarroDeLaCompra.Logic;
	using CarroDeLaCompra.Views;
	using CarroDeLaCompra.Views.Markets;
	using CarroDeLaCompra.Views.ProductsToBuy;
	using CarroDeLaCompra.Entities;
	
	public class ProductToBuyPresenter : StatisticPresenterBase<IProductToBuyView, ProductToBuy>
	{
		private IProductsToBuyLogic logic;
		private IProductsToPayLogic toPayLogic;
		
		public ProductToBuyPresenter(IProductToBuyView view, IProductsToBuyLogic logic, IProductsLogic productsLogic, IProductsToPayLogic toPayLogic)
            : base(view, logic, productsLogic)
		{
			this.logic = logic;
			this.productsLogic = productsLogic;
			this.toPayLogic = toPayLogic;
		}

		public void Product()
		{
			view.SetProductToBuy(logic.GetExtended(view.ProductToId));
		}

		public void UpdateProductToBuy(double quantity, double price, string note)
		{
			logic.Update(view.ProductToId, quantity, price, note);
			this.BackView();
		}

		public void ProductToCart(double quantity, double price, string note)
		{
			// The entry is read first because the product, market and recipe ids must be copied
			// before Delete removes it.
			var productToBuy = logic.Get(view.ProductToId);
			// The to-pay entry keeps the same product, market and recipe but takes the quantity,
			// price and note from the form. Only then is the to-buy entry removed.
			toPayLogic.Create(productToBuy.ProductId, productToBuy.MarketId, productToBuy.RecipeId, quantity, price, note);
			logic.Delete(productToBuy);
			this.BackView();
		}
			
		public void Delete()
        {
            logic.Delete(view.ProductToId);
            this.BackView();
        }
        
        public void DeleteRecipe()
        {
            var product = logic.Get(view.ProductToId);
            // Deletes all entries sharing this entry's recipe and market, not just this one.
            // Entries of the same recipe in other markets stay.
            logic.DeleteAllFromRecipe(product.RecipeId, product.MarketId);
            this.BackView();
        }

		public void ShowProductToBuyChangeMarketView()
		{
		    // This local view shadows the field, so the field's values are read through this.view.
		    var view = ApplicationRoot.Container.Resolve<IProductToBuyChangeMarketView>();
		    view.ProductToBuyId = this.view.ProductToId;
            view.IsShoppingCart = this.view.IsShoppingCart;
            Navigator.Current.Navigate(view);
		}
	}
}
