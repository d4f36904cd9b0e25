/*
 * Screen contract for adding a product to the cart, showing its product-market data and
 * statistics.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToPay;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public interface IAddProductToPayView :
        IStatisticView,
        IView<AddProductToPayPresenter>
    {
        void SetProduct(ProductMarketEx productMarket);
    }
}
