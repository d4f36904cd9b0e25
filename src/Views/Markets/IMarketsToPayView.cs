/*
 * Screen contract receiving the extended markets that hold items to pay.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IMarketsToPayView :
        IIsShoppingCartView,
        IView<MarketsToPayPresenter>
    {
        void SetMarkets(IEnumerable<MarketEx> markets);
    }
}
