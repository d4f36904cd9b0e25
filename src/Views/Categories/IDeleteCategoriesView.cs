using CarroDeLaCompra.Presenters.Categories;

namespace CarroDeLaCompra.Views.Categories
{
    /// <summary>
    /// Deletes several categories at once.
    /// </summary>
    public interface IDeleteCategoriesView : ICategoriesViewBase, IView<DeleteCategoriesPresenter>
    {
    }
}
