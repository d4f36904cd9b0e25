/*
 * Screen contract for adding a product to the shopping list, showing its product-market data and
 * statistics.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToBuy;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public interface IAddProductToBuyView :
        IStatisticView,
        IView<AddProductToBuyPresenter>
    {
        void SetProduct(ProductMarketEx productMarket);
    }
}
