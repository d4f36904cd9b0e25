/*
 * Market deletion screen contract: receives the markets to list and carries a market id named
 * ExcudeMarketId.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IDeleteMarketsView :
        IIsShoppingCartView,
        IView<DeleteMarketsPresenter>
    {
        void SetMarkets(IEnumerable<Market> markets);
        string ExcudeMarketId { get; set; }
    }
}
