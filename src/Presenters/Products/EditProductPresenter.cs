/*
 * Backs the product edit screen by reading the product id from the view for every call: it loads
 * that product into the view, saves a new name and unit through the products logic, and leaves
 * through the navigator's history. Update saves before going back, and Cancel goes back without
 * saving.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.Products;

namespace CarroDeLaCompra.Presenters.Products
{
    /// <summary>
    /// Edits a product's name and unit, and opens the shops that stock it.
    /// </summary>
    public class EditProductPresenter : PresenterBase
    {
        private IEditProductView view;
        private IProductsLogic productsLogic;
        private IMarketsLogic marketsLogic;

        public EditProductPresenter(IEditProductView view, IProductsLogic productsLogic, IMarketsLogic marketsLogic)
        {
            this.view = view;
            this.productsLogic = productsLogic;
            this.marketsLogic = marketsLogic;
        }

        public void Product()
        {
            view.SetProduct(productsLogic.Get(view.ProductId));
        }

        public void Update(string name, QuantityUnit unit)
        {
            productsLogic.Update(view.ProductId, name, unit);
            Navigator.Current.GoBack();
        }

        public void Cancel()
        {
            Navigator.Current.GoBack();
        }

        public void ShowMarketsToProduct()
        {
            // The id and the list-or-cart flag are set before Navigate, so the markets view
            // already has them when Navigate calls its Show.
            IMarketsToProductView marketsView = ApplicationRoot.Container.Resolve<IMarketsToProductView>();
            marketsView.ProductId = view.ProductId;
            marketsView.IsShoppingCart = view.IsShoppingCart;
            Navigator.Current.Navigate(marketsView);
        }
    }
}
