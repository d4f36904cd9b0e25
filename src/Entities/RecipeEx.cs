/*
 * Copies a recipe's Id and Name and adds a settable IsInList flag.
 */
namespace CarroDeLaCompra.Entities
{
    public class RecipeEx:Recipe
    {
        public bool IsInList { get;set; }

        public RecipeEx(Recipe recipe)
        {
            Id = recipe.Id;
            Name = recipe.Name;
        }
    }
}
