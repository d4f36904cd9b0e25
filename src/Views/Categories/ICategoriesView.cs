using CarroDeLaCompra.Presenters.Categories;

namespace CarroDeLaCompra.Views.Categories
{
    /// <summary>
    /// The categories list.
    /// </summary>
    public interface ICategoriesView : ICategoriesViewBase, IView<CategoriesPresenter>
    {
    }
}
