/*
 * Market ordering screen contract receiving the markets to arrange.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using System.Collections.Generic;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IOrderMarketsView :
        IIsShoppingCartView,
        IView<OrderMarketsPresenter>
    {
        void SetMarkets(IEnumerable<Market> markets);
    }
}
