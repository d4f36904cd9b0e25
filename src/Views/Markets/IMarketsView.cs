/*
 * Markets screen contract: receives markets and carries a flag controlling whether all markets can
 * be chosen.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using System.Collections.Generic;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IMarketsView :
        IIsShoppingCartView,
        IView<MarketsPresenter>
    {
        void SetMarkets(IEnumerable<Market> markets);
        bool CanAllMarkets { get; set; }
    }
}
