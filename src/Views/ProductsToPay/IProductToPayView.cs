/*
 * Screen contract showing one cart entry in extended form with statistics.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToPay;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public interface IProductToPayView :
        IStatisticView,
        IView<ProductToPayPresenter>
    {
        void SetProductToPay(ProductToPayEx productToPay);
    }
}
