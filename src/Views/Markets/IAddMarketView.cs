/*
 * Add-market screen contract carrying a product id alongside the cart flag.
 */
using CarroDeLaCompra.Presenters.Markets;

namespace CarroDeLaCompra.Views.Markets
{
    public interface IAddMarketView :
        IIsShoppingCartView,
        IView<AddMarketPresenter>
    {
        string ProductId { get; set; }

    }
}
