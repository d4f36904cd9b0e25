/*
 * Drives the market deletion screen: Martkets fills the view with all markets, and DeleteMarkets
 * removes the chosen ids before navigating back.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Markets;

namespace CarroDeLaCompra.Presenters.Markets
{
    public class DeleteMarketsPresenter : PresenterBase
    {
        IDeleteMarketsView view;
        IMarketsLogic logic;

        public DeleteMarketsPresenter(IDeleteMarketsView view, IMarketsLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        public void Martkets()
        {
            this.view.SetMarkets(this.logic.All());
        }

        public void DeleteMarkets(IEnumerable<string> marketsId)
        {
            // Deletion completes before GoBack, so the screen returned to sees the markets already
            // removed.
            this.logic.Delete(marketsId);
            BackView();
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }
    }
}
