/*
 * Backs the screen that adds one product to the shopping list for the current market. It reads the
 * product id from the view and the market from ApplicationRoot.ActualMarket.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Presenters;

namespace CarroDeLaCompra.Presenters.ProductsToBuy
{
    public class AddProductToBuyPresenter : StatisticPresenterBase<IAddProductToBuyView, ProductToBuy>
    {
        /// <summary>
        /// Kept as the narrower IProductsToBuyLogic so Create and ProductMarket are reachable; the
        /// same object is also handed to the base constructor.
        /// </summary>
        private IProductsToBuyLogic logic;

        public AddProductToBuyPresenter(IAddProductToBuyView view, IProductsToBuyLogic logic, IProductsLogic productsLogic)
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

        public void DeleteProduct()
        {
            productsLogic.Delete(view.ProductToId);
            Navigator.Current.GoBack();
        }
    }
}
