/*
 * Fills the markets view with the markets returned by IMarketsLogic.MarketsToPay, keeping its own
 * typed reference to the same view handed to the base presenter.
 */
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Logic;

namespace CarroDeLaCompra.Presenters.Markets
{
    public class MarketsToPayPresenter : MarketsPresenterBase<IMarketsToPayView>
    {
        private IMarketsToPayView view;

        public MarketsToPayPresenter(IMarketsToPayView view, IMarketsLogic logic)
            : base(view, logic)
        {
            this.view = view;
        }

        public override void Markets()
        {
            view.SetMarkets(logic.MarketsToPay());
        }
    }
}
