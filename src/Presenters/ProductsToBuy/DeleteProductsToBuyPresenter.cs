/*
 * Drives deletion of shopping-list entries: ProductsToBuy lists entries for the actual market or
 * for all markets, and DeleteFromProductsToBuy removes the chosen ids, switches to all markets and
 * navigates back.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.ProductsToBuy;

namespace CarroDeLaCompra.Presenters.ProductsToBuy
{
    public class DeleteProductsToBuyPresenter : PresenterBase
    {
        IDeleteProductsToBuyView view;
        IProductsToBuyLogic logic;

        public DeleteProductsToBuyPresenter(IDeleteProductsToBuyView view, IProductsToBuyLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        public void ProductsToBuy()
        {
            // A null market id asks the logic for every market; otherwise only the actual market's
            // entries are listed, which needs ApplicationRoot.ActualMarket set.
            this.view.SetProducsToBuy(
                this.logic.All(!ApplicationRoot.AllMarkets ? ApplicationRoot.ActualMarket.Id : null)
                );
        }

        public void DeleteFromProductsToBuy(IEnumerable<string> productsToBuyIds)
        {
            this.logic.Delete(productsToBuyIds);

            // Sets the shared all-markets flag after deletion, so later listings here cover every
            // market until something clears it.
            ApplicationRoot.AllMarkets = true;

            BackView();
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }
    }
}
