/*
 * Presenter for one product-to-pay entry, found by the view's ProductToId: it loads its extended
 * record, saves quantity, price and note, or deletes the entry.
 */
using CarroDeLaCompra.Views.ProductsToPay;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Presenters.ProductsToPay
{
	public class EditProductToPayPresenter : StatisticPresenterBase<IEditProductToPayView, ProductToPay>
	{
		private IProductsToPayLogic logic;

		public EditProductToPayPresenter(IEditProductToPayView view, IProductsToPayLogic logic, IProductsLogic productsLogic) : base(view, logic, productsLogic)
		{
			this.logic = logic;
		}

		public void Update(double quantity, double price, string note)
		{
			this.logic.Update(view.ProductToId, quantity,price,note);
			// Saving returns through the base class's BackView, while deleting calls the navigator
			// directly.
			this.BackView();
		}

		public void ProductToPay()
		{
			view.SetProductToPay(this.logic.GetExtended(view.ProductToId));
		}

		public void DeteleFromList()
		{
			this.logic.Delete(view.ProductToId);
			Navigator.Current.GoBack();
		}

	}
}
