/*
 * Presenter for the markets view in to-buy mode: it keeps the shared market behaviour of
 * MarketsPresenterBase and only changes where the list comes from, filling the view with
 * logic.MarketsToBuy().
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Presenters.ProductsToBuy;

namespace CarroDeLaCompra.Presenters.Markets
{    
    public class MarketsToBuyPresenter : MarketsPresenterBase<IMarketsToBuyView>
    {
        private IMarketsToBuyView view;

        public MarketsToBuyPresenter(IMarketsToBuyView view, IMarketsLogic logic) : 
            base(view, logic)
        {
            this.view = view;
        }


        public override void Markets()
        {
            view.SetMarkets(logic.MarketsToBuy());
        }        
    }
}
