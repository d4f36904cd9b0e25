/*
 * Adds the shown product to the to-pay list for the current market with no recipe, then returns to
 * the previous view. It can also display the product's market data or delete the product.
 */
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.ProductsToPay;

namespace CarroDeLaCompra.Presenters.ProductsToPay
{
    public class AddProductToPayPresenter : StatisticPresenterBase<IAddProductToPayView, Entities.ProductToPay>
    {
        private IProductsToPayLogic logic;

        public AddProductToPayPresenter(IAddProductToPayView view, IProductsToPayLogic logic, IProductsLogic productsLogic)
            : base(view, logic, productsLogic)
        {
            this.logic = logic;
        }

        public void Create(double quantity, double price, string note)
        {
            logic.Create(view.ProductToId, ApplicationRoot.ActualMarket.Id, null, quantity, price, note);
            BackView();
        }

        public void Product()
        {
            view.SetProduct(logic.ProductMarket(view.ProductToId, ApplicationRoot.ActualMarket.Id));
        }

        /// <summary>
        /// Deletes the whole product through ProductsLogic.Delete, which also removes its to-pay,
        /// to-buy, recipe, statistic and market rows.
        /// </summary>
        public void DeleteProduct()
        {
            productsLogic.Delete(view.ProductToId);
            Navigator.Current.GoBack();
        }
    }
}
