/*
 * Contract for views that show a product's total statistic and carry an id named ProductToId.
 */
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Views
{
    public interface IStatisticView : IIsShoppingCartView, IView
    {
        string ProductToId { get; set; }

        void SetStatistic(TotalStatistic statistic);

    }
}
