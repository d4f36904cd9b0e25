/*
 * Screen contract listing cart entries so the user can pick some to delete.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToPay;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public interface IDeleteProductsToPayView :
        IView<DeleteProductsToPayPresenter>
    {
        void SetProducsToPay(IEnumerable<ProductToPayEx> productsToPay);
    }
}
