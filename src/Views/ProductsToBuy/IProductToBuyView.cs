/*
 * Screen contract showing one shopping-list entry in extended form with statistics.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.ProductsToBuy;

namespace CarroDeLaCompra.Views.ProductsToBuy
{
    public interface IProductToBuyView : 
        IStatisticView,
        IView<ProductToBuyPresenter>
    {
        void SetProductToBuy(ProductToBuyEx productToBuy);
    }
}
