/*
 * Drives a screen that deletes categories. Categories loads every category into the view.
 * DeleteCategories removes the chosen ids through the logic and then returns to the previous
 * screen.
 */
namespace CarroDeLaCompra.Presenters.Categories
{
	using System.Collections.Generic;
	using CarroDeLaCompra.Logic;
	using CarroDeLaCompra.Views.Categories;
	
	public class DeleteCategoriesPresenter : PresenterBase, ICancelationPresenter
	{
		private IDeleteCategoriesView view;
		private ICategoriesLogic logic;
		
		public DeleteCategoriesPresenter(IDeleteCategoriesView view, ICategoriesLogic logic)
		{
			this.view = view;
			this.logic = logic;
		}
		
		public void Categories()
		{
            // The presenter passes itself as the cancellation source, and its flag below is always
            // false.
            view.SetCategories(logic.FillCategories(logic.All(), this));
		}
		
		public void BackView()
		{
            Navigator.Current.GoBack();
		}
		
		public void DeleteCategories(IEnumerable<string> categoriesToDelete)
		{
			logic.Delete(categoriesToDelete);
			this.BackView();
		}
		
		/// <summary>
		/// Fixed at false, so anything polling this presenter while filling the list is never told
		/// to stop.
		/// </summary>
		public bool CancellationPending { get { return false; } }
	}
}
