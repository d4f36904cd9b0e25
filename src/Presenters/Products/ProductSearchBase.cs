/*
 * Base for product search screens. Products runs the search, fills the results for the current
 * market or for all markets, and shows them only if the view has not asked to cancel. Subclasses
 * decide which quantity function, if any, goes into the fill.
 */
namespace CarroDeLaCompra.Presenters.Products
{
	using System;
	using CarroDeLaCompra.Entities;
	using CarroDeLaCompra.Logic;
	using CarroDeLaCompra.Views.Products;
	
	public abstract class ProductSearchBase<TView> : PresenterBase, ICancelationPresenter where TView : IProductsViewBase
	{
		protected IProductsLogic logic {get;set;}
		protected TView view {get;set;}
		
        /// <summary>
        /// Subclasses may return null, as ProductsToCategoryPresenter does.
        /// </summary>
        protected abstract Func<string, QuantityBase> GetQuantity();

        protected ProductSearchBase(TView view, IProductsLogic logic)
		{
			this.view = view;
			this.logic = logic;
		}

		public virtual void Products(string criteria)
		{
            // The market argument is null when ApplicationRoot.AllMarkets is set, and otherwise
            // the current market's id. The presenter is passed as the cancellation source to both
            // Search and FillProducts.
            var filler = logic.FillProducts(logic.Search(criteria, this), ApplicationRoot.AllMarkets ? null : ApplicationRoot.ActualMarket.Id, this, GetQuantity());
			// The view is checked again after filling, so results are not pushed to a view that
			// asked to cancel while the work ran.
			if (!view.CancellationPending) view.SetProducts(filler);
		}

		/// <summary>
		/// Forwards the view's flag, so the logic calls given this presenter see the view's
		/// cancellation.
		/// </summary>
		public bool CancellationPending { get { return view.CancellationPending; } }
	}
}
