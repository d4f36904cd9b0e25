/*
 * Screen contract receiving extended markets for the product id it carries.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IMarketsToProductView :
        IIsShoppingCartView,
        IView<MarketsToProductPresenter>
    {
        void SetMarkets(IEnumerable<MarketEx> markets);

        string ProductId { get; set; }
    }
}
