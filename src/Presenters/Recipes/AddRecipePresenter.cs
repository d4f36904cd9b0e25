/*
 * Creates a recipe from a name and opens the edit screen for it, or cancels back to the previous
 * screen.
 */
namespace CarroDeLaCompra.Presenters.Recipes
{
	using CarroDeLaCompra.Logic;
	using CarroDeLaCompra.Views;
	using CarroDeLaCompra.Views.Recipes;
	
	public class AddRecipePresenter
	{
		private IRecipesLogic logic;

		public AddRecipePresenter(IRecipesLogic logic)
		{
			this.logic = logic;
		}

		public void Create(string name)
		{
			// Create returns the new recipe's id, which becomes the edit screen's RecipeId.
			this.ShowEditRecipeView(logic.Create(name));
		}

		public void ShowEditRecipeView(string recipeId)
		{
			IEditRecipeView view = ApplicationRoot.Container.Resolve<IEditRecipeView>();
			view.RecipeId = recipeId;
            view.IsShoppingCart = false;
            // Uses NavigateWithoutHistory, unlike Navigate elsewhere. IsShoppingCart is always
            // false for this screen.
            Navigator.Current.NavigateWithoutHistory(view);
		}

		public void Cancel()
		{
			Navigator.Current.GoBack();
		}
	}
}
