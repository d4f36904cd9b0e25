/*
 * Loads every market from the logic and passes them to the markets view; the view and logic also
 * go to the base class.
 */
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.Products;

namespace CarroDeLaCompra.Presenters.Markets
{
  public class MarketsPresenter : MarketsPresenterBase<IMarketsView>
  {
    #region IView<ICategoriesViewBase> Members

    private readonly IMarketsView view;

    public MarketsPresenter(IMarketsView view, IMarketsLogic logic)
      : base(view, logic)
    {
      this.view = view;
    }

    #endregion

    public override void Markets()
    {
      view.SetMarkets(logic.All());
    }
  }
}
