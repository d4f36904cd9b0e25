/*
 * Product search screen contract that can clear its search and reload its results.
 */
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IProductsSearchView :
        IProductsViewBase,
        IView<ProductsSearchPresenter>
    {
        void ClearSearch();
        void Reload();
    }
}
