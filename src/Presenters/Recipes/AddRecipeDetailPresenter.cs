/*
 * Collects a quantity and note for one product in a recipe. It stores them as a recipe detail
 * through the recipes logic and then navigates back. Cancel navigates back without saving.
 */
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Recipes;

namespace CarroDeLaCompra.Presenters.Recipes
{
    public class AddRecipeDetailPresenter : PresenterBase
    {
        private IAddRecipeDetailView view;
        private IRecipesLogic logic;
        private IProductsLogic productsLogic;

        public AddRecipeDetailPresenter(IAddRecipeDetailView view, IRecipesLogic logic, IProductsLogic productsLogic)
        {
            this.view = view;
            this.logic = logic;
            this.productsLogic = productsLogic;
        }

        public void Create(double quantity, string note)
        {
            logic.CreateDetail(view.RecipeId, view.ProductId, quantity, note);
            Navigator.Current.GoBack();
        }

        /// <summary>
        /// Loads the product by the id the view holds, so the view shows it before the user enters
        /// data.
        /// </summary>
        public void Product()
        {
            view.SetProduct(productsLogic.Get(view.ProductId));
        }

        public void Cancel()
        {
            Navigator.Current.GoBack();
        }
    }
}
