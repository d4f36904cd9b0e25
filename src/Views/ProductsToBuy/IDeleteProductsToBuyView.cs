/*
 * Screen contract listing shopping-list entries for deletion; DeleteProductsToBuyPresenter fills
 * it for one or all markets.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Presenters.ProductsToBuy;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public interface IDeleteProductsToBuyView :
        IView<DeleteProductsToBuyPresenter>
    {
        void SetProducsToBuy(IEnumerable<ProductToBuyEx> productsToBuy);
    }
}
