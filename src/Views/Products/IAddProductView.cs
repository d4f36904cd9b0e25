/*
 * Add-product screen contract; ProductsPresenter sets its category id, cart flag and an empty name
 * before navigating.
 */
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IAddProductView :
        IIsShoppingCartView,
        IView<AddProductPresenter>
    {
        string CategoryId { get; set; }

        string Name { get; set; }
    }
}
