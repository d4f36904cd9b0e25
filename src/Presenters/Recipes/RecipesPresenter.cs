/*
 * Lists every recipe and handles navigation from the list screen. A selected recipe is opened by
 * resolving an IRecipeView from the container and giving it the recipe id. The add screen is
 * opened by its type alone.
 */
using CarroDeLaCompra.Views.Recipes;
using CarroDeLaCompra.Logic;

namespace CarroDeLaCompra.Presenters.Recipes
{
    public class RecipesPresenter : PresenterBase
    {
        #region Declaraciones
        private IRecipesView view;
        private IRecipesLogic logic; 
        #endregion

        #region Conctructor
        public RecipesPresenter(IRecipesView view, IRecipesLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }
        #endregion

        #region Metodos públicos 
        public void Recipes()
        {
            this.view.SetRecipes(logic.All());
        }

        public void ShowAddRecipeView()
        {
            Navigator.Current.Navigate<IAddRecipeView>();
        }

        public void SelectRecipe(string recipeId)
        {
            // The view instance is resolved here instead of navigating by type, because RecipeId
            // must be assigned before Navigate shows it.
            var V= ApplicationRoot.Container.Resolve<IRecipeView>();
            V.RecipeId = recipeId;
            Navigator.Current.Navigate(V);
        }

        public void Back()
        {
            Navigator.Current.GoBack();
        }
        #endregion
    }
}
