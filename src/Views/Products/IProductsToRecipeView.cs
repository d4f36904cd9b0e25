/*
 * Product list contract bound to a recipe id, with a way to clear its search.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IProductsToRecipeView :
        IProductsViewBase,
        IView<ProductsToRecipePresenter>
    {
        void ClearSearch();
        string RecipeId { get; set; }
    }
}
