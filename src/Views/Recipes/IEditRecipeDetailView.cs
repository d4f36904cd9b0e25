/*
 * Edit recipe detail screen contract: carries the detail id and receives the loaded detail to
 * display.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Recipes;

namespace CarroDeLaCompra.Views.Recipes
{
    public interface IEditRecipeDetailView :
        IView<EditRecipeDetailPresenter>
    {
        string RecipeDetailId { get; set; }
        void SetRecipeDetail(RecipeDetailEx recipeDetail);
    }
}
