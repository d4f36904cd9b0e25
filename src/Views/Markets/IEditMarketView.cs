/*
 * Market editing screen contract: takes a market id, shows the market and lists its products in
 * extended form.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using System.Collections.Generic;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IEditMarketView :
        IIsShoppingCartView,
        IView<EditMarketPresenter>
    {
        string MarketId { get; set; }
        void SetMarket(Market market);
        void SetProductsFromMarket(IEnumerable<ProductEx> products);
    }
}
