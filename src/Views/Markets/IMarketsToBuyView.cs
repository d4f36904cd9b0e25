/*
 * Screen contract receiving the extended markets that hold items to buy.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IMarketsToBuyView :
        IIsShoppingCartView,
        IView<MarketsToBuyPresenter>
    {
        void SetMarkets(IEnumerable<MarketEx> markets);
    }
}
