/*
 * Product editing screen contract: takes a product id and shows the loaded product.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IEditProductView :
        IIsShoppingCartView,
        IView<EditProductPresenter>
    {
        string ProductId { get; set; }
        void SetProduct(Product product);
    }
}
