/*
 * Shopping-list screen contract receiving the entries together with the number of markets they
 * use.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToBuy;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public interface IProductsToBuyView :
        IView<ProductsToBuyPresenter>
    {
        void SetProductsToBuy(IEnumerable<ProductToBuyEx> productsToBuy, int numUsedMarkets);
    }
}
