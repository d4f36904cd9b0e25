/*
 * Category product list contract used by ProductsPresenter: carries a category id, shows the
 * category and enables or disables its editing.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IProductsView :
        IProductsViewBase,
        IView<ProductsPresenter>
    {
        string CategoryId { get; set; }

        void SetCategory(Category category);

        void SetEditableCategory(bool isEditable);
    }
}
