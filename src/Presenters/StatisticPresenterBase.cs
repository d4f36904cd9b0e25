/*
 * Shared base for screens about one product entry. It shows the product's total statistics and
 * opens the product's edit, category and markets screens. Each step first turns the view's
 * ProductToId into a product id through the entry logic. Subclasses add their own entry actions
 * and keep typed logic fields of their own.
 */
namespace CarroDeLaCompra.Presenters
{
	using CarroDeLaCompra.Entities;
	using CarroDeLaCompra.Logic;
	using CarroDeLaCompra.Views;
	using CarroDeLaCompra.Views.Categories;
	using CarroDeLaCompra.Views.Markets;
	using CarroDeLaCompra.Views.Products;
	
	public class StatisticPresenterBase<TView, TEntity> : PresenterBase where TView : IStatisticView where TEntity : QuantityBase
	{
		protected ILogic<TEntity> logic {get;set;}
		protected IProductsLogic productsLogic {get;set;}
		protected TView view {get;set;}

		public StatisticPresenterBase(TView view, ILogic<TEntity> logic, IProductsLogic productsLogic)
		{
			this.view = view;
			this.logic = logic;
			this.productsLogic = productsLogic;
		}

		public void Statistic()
		{
			// The statistic is always for the product, even when the view holds an entry id.
			view.SetStatistic(productsLogic.GetTotalStatistic(this.ProductId));
		}

		/// <summary>
		/// ProductToId may be an entry id in this logic's list or a product id. If the logic holds
		/// an entry "e1" for product "p7", this gives "p7". If no entry has that id, the id itself
		/// is returned.
		/// </summary>
		private string ProductId
        {
            get
            {
                return logic.Exist(view.ProductToId) ? logic.Get(view.ProductToId).ProductId : view.ProductToId;
            }
        }

		public void BackView()
		{
            Navigator.Current.GoBack();
		}

		public void ShowEditProductView()
		{
		    var editView = ApplicationRoot.Container.Resolve<IEditProductView>();
		    editView.ProductId = ProductId;
            editView.IsShoppingCart = view.IsShoppingCart;
            Navigator.Current.Navigate(editView);
		}

		public void ShowCategoriesSearchView()
		{
		    // The product is loaded so the category screen receives its current CategoryId as well
		    // as its id.
		    var product = productsLogic.Get(this.ProductId);
		    // Shadows the field, so the source screen's flag is read through this.view.
		    var view = ApplicationRoot.Container.Resolve<ICategoriesSearchView>();
		    view.ProductId = product.Id;
		    view.ActualCategoryId = product.CategoryId;
            view.IsShoppingCart = this.view.IsShoppingCart;
            Navigator.Current.Navigate(view);
		}

		public void ShowMarketsProductView()
		{
		    var view = ApplicationRoot.Container.Resolve<IMarketsProductView>();
		    view.ProductId = this.ProductId;
            view.IsShoppingCart = this.view.IsShoppingCart;
            // Unlike the other two screens, the markets screen is opened with
            // NavigateWithoutHistory.
            Navigator.Current.NavigateWithoutHistory(view);
		}
	}
}
