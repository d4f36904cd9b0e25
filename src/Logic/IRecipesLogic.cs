/*
 * Extends the generic logic contract for recipes: creating recipes and their product details,
 * editing and deleting details, listing extended recipes, and copying selected details into a
 * market's list via RecipeToList.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using System.Collections;

namespace CarroDeLaCompra.Logic
{
    public interface IRecipesLogic : ILogic<Recipe>
    {
        RecipeDetail ProductInRecipe(string recipeId, string productId);
        void AddProducts(IEnumerable<string> productsToAdd, string recipeId);
        string Create(string name);
        string CreateDetail(string recipeId, string productId, double quantity, string note);
        void UpdateDetail(string recipeDetailId, double quantity, string note);
        RecipeDetailEx Detail(string recipeDetailId);
        IEnumerable<RecipeDetailEx> RecipeDetails(string recipeId, string marketId);
        void Update(string recipeId, string name, IEnumerable<string> recipeDetailsToDelete);
        void RecipeToList(string repositoryId, string marketId, IEnumerable<string> recipeDetailsToList);
        IEnumerable<RecipeEx> All();
    }
}
