/*
 * Stores recipe details, listed by recipe or product, or found by recipe and product together.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public interface IRecipeDetailsRepository : IRespository<RecipeDetail>
    {
        IEnumerable<RecipeDetail> FindByRecipeId(string recipeId);
        IEnumerable<RecipeDetail> FindByProduct(string productId);
        RecipeDetail FindByProductId(string recipeId, string productId);
    }
}
