/*
 * Screen contract for moving a shopping-list entry, identified by ProductToBuyId, to one of the
 * given markets.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IProductToBuyChangeMarketView :
        IIsShoppingCartView,
        IView<ProductToBuyChangeMarketPresenter>
    {
        void SetMarkets(IEnumerable<MarketEx> markets);

        string ProductToBuyId { get; set; }
    }
}
