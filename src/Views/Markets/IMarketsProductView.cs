/*
 * Screen contract listing a product's market links in extended form for the product id it carries.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IMarketsProductView :
        IIsShoppingCartView,
        IView<MarketsProductPresenter>
    {
        void SetProductMarkets(IEnumerable<ProductMarketEx> markets);
        string ProductId { get; set; }
    }
}
