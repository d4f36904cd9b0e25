/*
 * Product list contract bound to a category id, used to assign products to that category.
 */
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IProductsToCategoryView :
        IProductsViewBase,
        IView<ProductsToCategoryPresenter>
    {
        string CategoryId { get; set; }
    }
}
