using CarroDeLaCompra.Presenters.Recipes;

namespace CarroDeLaCompra.Views.Recipes
{
    /// <summary>
    /// Creates a recipe.
    /// </summary>
    public interface IAddRecipeView : IView<AddRecipePresenter>
    {
    }
}
