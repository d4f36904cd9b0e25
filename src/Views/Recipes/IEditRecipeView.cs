/*
 * Contract that an edit-recipe screen implements for EditRecipePresenter: it exposes a readable,
 * writable recipe id and receives the recipe and its detail rows.
 */
using System.Collections.Generic;

using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Recipes;

namespace CarroDeLaCompra.Views.Recipes
{
    public interface IEditRecipeView : IIsShoppingCartView, IView<EditRecipePresenter>
    {
        string RecipeId { get; set; }

        void SetRecipe(Recipe recipe);

        void SetRecipeDetail(IEnumerable<RecipeDetailEx> recipeDetail);
    }
}
