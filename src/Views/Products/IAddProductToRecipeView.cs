/*
 * Screen contract for adding a product to a recipe, carrying the recipe id and a name.
 */
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IAddProductToRecipeView : 
        IView<AddProductToRecipePresenter>
    {
        string RecipeId { get; set; }
        string Name { get; set; }
    }
}
