/*
 * Edits one entry of the to-pay list, identified by the view's ProductToId. It can update the
 * entry, delete it, delete its recipe's entries for the same market, or move it back to the to-buy
 * list. Statistics and navigation come from StatisticPresenterBase.
 */
namespace CarroDeLaCompra.Presenters.ProductsToPay
{
	using CarroDeLaCompra.Logic;
	using CarroDeLaCompra.Views.ProductsToPay;
	using CarroDeLaCompra.Entities;
	
	public class ProductToPayPresenter : StatisticPresenterBase<IProductToPayView, ProductToPay>
	{
		private IProductsToPayLogic logic;
		private IProductsToBuyLogic toBuyLogic;

		public ProductToPayPresenter(IProductToPayView view, IProductsToPayLogic logic, IProductsLogic productsLogic, IProductsToBuyLogic toBuyLogic)
            : base(view, logic, productsLogic)
		{
			this.logic = logic;
			this.toBuyLogic = toBuyLogic;
		}

		public void Product()
		{
			view.SetProductToPay(logic.GetExtended(view.ProductToId));
		}

		public void UpdateProductToPay(double quantity, double price, string note)
		{
			logic.Update(view.ProductToId, quantity, price, note);
			this.BackView();
		}

		public void ProductToList(double quantity, double price, string note)
		{
			// Read before deleting, since its ids are copied into the new to-buy entry.
			var productToPay = logic.Get(view.ProductToId);
			// Quantity, price and note come from the form, not from the stored entry. The to-pay
			// entry is removed only after this.
			toBuyLogic.Create(productToPay.ProductId, productToPay.MarketId, productToPay.RecipeId, quantity, price,note);
			logic.Delete(productToPay);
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
            // Scoped by recipe and market, so one recipe's entries in other markets stay.
            logic.DeleteAllFromRecipe(product.RecipeId, product.MarketId);
            this.BackView();
        }
	}
}
