/*
 * Shared product list contract: receives extended products and reports whether cancellation is
 * pending.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Views.Products
{
    public interface IProductsViewBase :
        IIsShoppingCartView,
        IView
    {
        void SetProducts(IEnumerable<ProductEx> products);

        bool CancellationPending { get; }
    }
}
