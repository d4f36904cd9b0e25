/*
 * Contract for a recipe screen paired with RecipePresenter: it exposes a readable, writable recipe
 * id and accepts the recipe and its detail rows.
 */
using System.Collections.Generic;

using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Recipes;

namespace CarroDeLaCompra.Views.Recipes
{
    public interface IRecipeView : IView<RecipePresenter>
    {
        string RecipeId { get; set; }

        void SetRecipe(Recipe recipe);

        void SetRecipeDetail(IEnumerable<RecipeDetailEx> recipeDetails);
    }
}
