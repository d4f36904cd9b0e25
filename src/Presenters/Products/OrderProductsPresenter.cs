/*
 * Drives a screen for reordering the products of the view's category. Products lists them by their
 * stored Order and ShortAlphabetically lists them by Name. Both only change what the view shows.
 * The presenter writes only in OrderProducts, which hands the chosen sequence to the logic and
 * closes the screen.
 */
namespace CarroDeLaCompra.Presenters.Products
{
	using System.Collections.Generic;
	using System.Linq;
	using CarroDeLaCompra.Entities;
	using CarroDeLaCompra.Logic;
	using CarroDeLaCompra.Views.Products;

	public class OrderProductsPresenter : PresenterBase
	{
		private IOrderProductsView _view;
		
		private IProductsLogic _Logic;
		
		public OrderProductsPresenter(IOrderProductsView view, IProductsLogic Logic)
		{
			_view = view;
			_Logic = Logic;
		}
		
		public void Products()
		{
			_view.SetProducts(_Logic.FindByCategory(_view.CategoryId).OrderBy(x => x.Order));
		}
		
		public void BackView()
		{
            Navigator.Current.GoBack();
		}
		
		/// <summary>
		/// The ids arrive in the order the user left them. They are applied before going back, so
		/// the previous screen sees the new order.
		/// </summary>
		public void OrderProducts(IEnumerable<string> products)
		{
            this._Logic.Order(products);
			this.BackView();
		}
		
		public void ShortAlphabetically()
		{
			_view.SetProducts(_Logic.FindByCategory(_view.CategoryId).OrderBy(x => x.Name));
		}
	}
}
