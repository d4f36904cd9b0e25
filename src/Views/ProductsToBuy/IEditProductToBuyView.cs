/*
 * Screen contract for editing a shopping-list entry, shown in extended form with statistics.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToBuy;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public interface IEditProductToBuyView :
        IStatisticView,
        IView<EditProductToBuyPresenter>
    {
        void SetProductToBuy(ProductToBuyEx product);
    }
}
