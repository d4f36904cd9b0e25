/*
 * Drives the market ordering screen. It shows all markets, optionally sorted by name, and saves
 * the order of the ids the view passes before navigating back.
 */
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Markets;

namespace CarroDeLaCompra.Presenters.Markets
{
    public class OrderMarketsPresenter
    {
        private readonly IOrderMarketsView view;
        private readonly IMarketsLogic logic;

        #region OrderMarketsPresenter Members

        public OrderMarketsPresenter(IOrderMarketsView view, IMarketsLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        public void Markets()
        {
            view.SetMarkets(logic.All());
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }

        /// <summary>
        /// The sequence order of marketIds is what gets stored; going back happens only after
        /// logic.Order returns.
        /// </summary>
        public void OrderCategories(IEnumerable<string> marketIds)
        {
            logic.Order(marketIds);
            BackView();
        }

        /// <summary>
        /// Sorts only the displayed list; nothing is stored until OrderCategories is called.
        /// </summary>
        public void ShortAlphabetically()
        {
            view.SetMarkets(logic.All().OrderBy(x => x.Name));
        }
        #endregion
    }
}
