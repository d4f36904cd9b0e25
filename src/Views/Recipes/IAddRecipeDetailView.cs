/*
 * Add recipe detail screen contract carrying product and recipe ids and showing the chosen
 * product.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Recipes;

namespace CarroDeLaCompra.Views.Recipes
{
    public interface IAddRecipeDetailView :
        IView<AddRecipeDetailPresenter>
    {
        string ProductId { get; set; }
        string RecipeId { get; set; }
        void SetProduct(Product product);
    }
}
