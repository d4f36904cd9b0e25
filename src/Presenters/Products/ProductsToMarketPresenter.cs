/*
 * Lists products matching a search so the user can add them to the market given by the view's
 * MarketId. Each result is flagged when the product already belongs to that market. AddProduct
 * records the chosen ids and returns to the previous screen.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Products;

namespace CarroDeLaCompra.Presenters.Products
{
    public class ProductsToMarketPresenter : ProductSearchBase<IProductsToMarketView>
    {
        IMarketsLogic marketsLogic;

        public ProductsToMarketPresenter(IProductsToMarketView view, IProductsLogic logic, IMarketsLogic marketsLogic)
            : base(view, logic)
        {
            this.marketsLogic = marketsLogic; 
        }

        protected override System.Func<string, Entities.QuantityBase> GetQuantity()
        {
            // No quantity accessor is supplied for this search.
            return null;
        }

        public override void Products(string criteria)
        {
            var products = logic.FillProducts(logic.Search(criteria, this), null, this, null);
            foreach (var product in products)
            {
                // ExistProductsMarket is called once per product to set IsMigrated, so ten results
                // mean ten lookups against the same market.
                product.IsMigrated = marketsLogic.ExistProductsMarket(product.Id, view.MarketId);
            }

            // If the view has requested cancellation, the results are dropped and the list keeps
            // its current contents.
            if (!view.CancellationPending)                
                view.SetProducts(products);

        }
        
         public void BackView()
         {
             Navigator.Current.GoBack();
         }
         public void AddProduct(IEnumerable<string> productsToAdd)
        {
            marketsLogic.AddProducts(productsToAdd, view.MarketId);
            Navigator.Current.GoBack();
        }
    }
}
