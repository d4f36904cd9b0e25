/*
 * Product list contract bound to a market id it carries.
 */
using CarroDeLaCompra.Presenters.Products;

namespace CarroDeLaCompra.Views.Products
{
    public interface IProductsToMarketView :
        IProductsViewBase,
        IView<ProductsToMarketPresenter>
    {
        string MarketId { get; set; }
    }
}
