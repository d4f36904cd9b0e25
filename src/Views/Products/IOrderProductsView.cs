/*
 * Product ordering screen contract receiving the products of the category id it carries.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IOrderProductsView :
        IIsShoppingCartView,
        IView<OrderProductsPresenter>
    {
        void SetProducts(IEnumerable<Product> products);

        string CategoryId { get; set; }
    }
}
