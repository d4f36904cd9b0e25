/*
 * Contract for a screen paired with RecipesPresenter that receives the whole recipe list through
 * one setter.
 */
using System.Collections.Generic;

using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Recipes;

namespace CarroDeLaCompra.Views.Recipes
{
    public interface IRecipesView : IView<RecipesPresenter>
    {
        void SetRecipes(IEnumerable<RecipeEx> recipes);
    }
}
