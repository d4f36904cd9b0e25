/*
 * Presenter for one recipe screen: it reads the recipe id from its view, asks IRecipesLogic for
 * the recipe or its details, and moves between screens through Navigator.Current. RecipeDetails
 * and RecipeToList both pass ApplicationRoot.ActualMarket.Id, so a current market must be set
 * before either runs, or reading Id on a null market throws.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.Recipes;

namespace CarroDeLaCompra.Presenters.Recipes
{
    public class RecipePresenter : PresenterBase
    {
        private IRecipeView view;
        private IRecipesLogic logic;

        public RecipePresenter(IRecipeView view, IRecipesLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        public void Recipe()
        {
            view.SetRecipe(logic.Get(view.RecipeId));
        }

        public void RecipeDetails()
        {
            view.SetRecipeDetail(logic.RecipeDetails(view.RecipeId, ApplicationRoot.ActualMarket.Id));
        }

        public void Cancel()
        {
            Navigator.Current.GoBack();
        }

        public void ShowEditRecipeView()
        {
            IEditRecipeView recipeView = ApplicationRoot.Container.Resolve<IEditRecipeView>();
            // The edit view gets the recipe to load and is put in list mode rather than cart mode
            // before navigation.
            recipeView.RecipeId = view.RecipeId;
            recipeView.IsShoppingCart = false;
            Navigator.Current.Navigate(recipeView);
        }

        public void RecipeToList(IEnumerable<string> recipeDetailsToList)
        {
            // Only the detail entries passed in are sent to the list, for the current market; the
            // to-buy products view opens afterwards.
            logic.RecipeToList(view.RecipeId, ApplicationRoot.ActualMarket.Id, recipeDetailsToList);
            Navigator.Current.Navigate<IProductsToBuyView>();
        }

        public void Delete()
        {
            logic.Delete(view.RecipeId);
            // Going back after the delete leaves the screen, since the recipe it showed no longer
            // exists.
            Cancel();
        }

        public void ShowMarketsProductView()
        {
            // This local hides the view field. The market picker opens in list mode, with the
            // all-markets choice turned off.
            IMarketsView view = ApplicationRoot.Container.Resolve<IMarketsView>();
            view.CanAllMarkets = false;
            view.IsShoppingCart = false;
            Navigator.Current.Navigate(view);            
        }        
    }
}
