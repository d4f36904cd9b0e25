/*
 * Screen contract for editing a cart entry, shown in extended form with statistics.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToPay;

namespace CarroDeLaCompra.Views.ProductsToPay
{
    public interface IEditProductToPayView :
        IStatisticView,
        IView<EditProductToPayPresenter>
    {
        void SetProductToPay(ProductToPayEx product);
    }
}
