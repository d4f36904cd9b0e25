/*
 * Category search screen contract: lists categories and carries a product id and the current
 * category id.
 */
using CarroDeLaCompra.Presenters.Categories;

namespace CarroDeLaCompra.Views.Categories
{
    public interface ICategoriesSearchView :
        ICategoriesViewBase,
        IView<CategoriesSearchPresenter>
    {
        string ProductId { get; set; }

        string ActualCategoryId { get; set; }
    }
}
