using CarroDeLaCompra.Presenters.Categories;

namespace CarroDeLaCompra.Views.Categories
{
    /// <summary>
    /// Creates a category.
    /// </summary>
    public interface IAddCategoryView : IIsShoppingCartView, IView<AddCategoryPresenter>
    {
    }
}
