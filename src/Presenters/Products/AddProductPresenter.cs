/*
 * Creates a product through the products logic in the category held by the view, then opens the
 * screen that adds the new product to either the to-buy list or the to-pay list. The screen is
 * chosen by the view's IsShoppingCart flag, and it gets the new product id before navigation.
 */
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;

namespace CarroDeLaCompra.Presenters.Products
{
    public class AddProductPresenter : PresenterBase
    {
        #region Declaraciones
        private IAddProductView _view;
        private IProductsLogic _Logic;
        #endregion

        #region Conctructor
        public AddProductPresenter(IAddProductView view, IProductsLogic Logic)
        {
            this._view = view;
            this._Logic = Logic;
        }
        #endregion

        #region Metodos públicos

        public void Create(string productName, QuantityUnit quantityUnit)
        {
            string productId = _Logic.Create(productName, quantityUnit,_view.CategoryId);
            Views.IStatisticView addProductView;
            // When the form is not in shopping-cart mode, the product goes to the to-buy screen;
            // otherwise it goes to the to-pay screen.
            if (!_view.IsShoppingCart)
                addProductView = ApplicationRoot.Container.Resolve<Views.ProductsToBuy.IAddProductToBuyView>();
            else
                addProductView = ApplicationRoot.Container.Resolve<Views.ProductsToPay.IAddProductToPayView>();

            // The id must be set before navigating so the target screen already has the product it
            // should add.
            addProductView.ProductToId = productId;
            Navigator.Current.NavigateWithoutHistory(addProductView);
        }

        public void Cancel()
        {
            Navigator.Current.GoBack();
        }
        #endregion
    }
}
