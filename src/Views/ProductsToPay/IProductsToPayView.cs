/*
 * Cart screen contract receiving the entries together with the number of markets they use.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToPay;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public interface IProductsToPayView :
        IView<ProductsToPayPresenter>
    {
        void SetProductsToPay(IEnumerable<ProductToPayEx> productsToPay, int numUsedMarkets);
    }
}
