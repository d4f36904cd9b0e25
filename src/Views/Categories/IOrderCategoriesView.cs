using CarroDeLaCompra.Presenters.Categories;

namespace CarroDeLaCompra.Views.Categories
{
    /// <summary>
    /// Reorders categories.
    /// </summary>
    public interface IOrderCategoriesView : ICategoriesViewBase, IView<OrderCategoriesPresenter>
    {
    }
}
