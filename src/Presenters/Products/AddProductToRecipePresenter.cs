/*
 * Creates a product from a name and a quantity unit. It then moves straight to the screen for
 * adding that product to a recipe, carrying the recipe id from this view and the id of the new
 * product. Cancel simply returns to the previous screen.
 */
using CarroDeLaCompra.Views.Recipes;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Presenters.Products
{
    public class AddProductToRecipePresenter : PresenterBase
    {
        private IAddProductToRecipeView _view;
        private IProductsLogic _Logic;

        public AddProductToRecipePresenter(IAddProductToRecipeView view, IProductsLogic Logic)
        {
            _view = view;
            _Logic = Logic;
        }

        public void Create(string productName, QuantityUnit quantityUnit)
        {
            // The id returned by Create is the only link from here to the next screen.
            var productId = _Logic.Create(productName, quantityUnit, null);
            ShowAfterAddProduct(productId);
        }

        private void ShowAfterAddProduct(string productId)
        {
            // Both ids are set on the resolved view before navigation, so the detail screen opens
            // already bound to this recipe and product.
            var AddRecipeDetailView = ApplicationRoot.Container.Resolve<IAddRecipeDetailView>();
            AddRecipeDetailView.RecipeId = _view.RecipeId;
            AddRecipeDetailView.ProductId = productId;
            Navigator.Current.NavigateWithoutHistory(AddRecipeDetailView);
        }

        public void Cancel()
        {
            Navigator.Current.GoBack();
        }
    }
}
