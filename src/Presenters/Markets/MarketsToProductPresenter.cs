/*
 * Shows and saves the markets linked to one product, whose id it reads from the view. It keeps its
 * own typed view reference next to the logic and GoBack provided by the base class, and returns to
 * the previous screen after saving.
 */
using System;
using System.Collections.Generic;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Logic;

namespace CarroDeLaCompra.Presenters.Markets
{
    public class MarketsToProductPresenter : MarketsPresenterBase<IMarketsToProductView>
    {
        IMarketsToProductView view;
        public MarketsToProductPresenter(IMarketsToProductView view, IMarketsLogic logic)
            : base(view, logic)
        {
            this.view = view;
        }
        #region IMarketsToRecipePresenter Members

        public override void Markets()
        {
            view.SetMarkets(logic.MarketsFromProduct(view.ProductId));
        }

        public void UpdateProductsMarket(IEnumerable<String> marketIds)
        {
            logic.UpdateProductsMarket(view.ProductId, marketIds);
            GoBack();
        }
        #endregion
    }
}
