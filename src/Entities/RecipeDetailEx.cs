/*
 * Extends a recipe detail with its resolved Product and an InMarket flag; the constructor copies
 * the five base fields and leaves both additions unset.
 */
namespace CarroDeLaCompra.Entities
{
    public class RecipeDetailEx : RecipeDetail
    {
        public Product Product { get; set; }

        public bool InMarket { get; set; }
        
        public RecipeDetailEx(RecipeDetail recipeDetail)
        {
            this.Id = recipeDetail.Id;
            this.RecipeId = recipeDetail.RecipeId;
            this.ProductId = recipeDetail.ProductId;
            this.Quantity = recipeDetail.Quantity;
            this.Note = recipeDetail.Note;
        }
    }
}
