/*
 * Presents a category list and moves on from it. Picking a category resolves a products view from
 * ApplicationRoot.Container, primes it with the category id and the view's shopping-cart flag, and
 * pushes it through Navigator.Current. Back pops the navigation stack.
 */
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Entities;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views;

namespace CarroDeLaCompra.Presenters.Categories
{
    public class CategoriesPresenterBase<TView> : PresenterBase, ICancelationPresenter where TView : ICategoriesViewBase
    {
        public CategoriesPresenterBase(TView view, ICategoriesLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        protected TView view { get; set; }
        protected ICategoriesLogic logic { get; set; }


        public virtual void SelectCategory(string categoryId)
        {
            var newView = ApplicationRoot.Container.Resolve<IProductsView>();
            newView.CategoryId = categoryId;
            newView.IsShoppingCart = view.IsShoppingCart;

            Navigator.Current.Navigate(newView);
        }

        public void Back()
        {
            Navigator.Current.GoBack();
        }


        /// <summary>
        /// Forwards the view's own flag, so anything polling the presenter sees whatever the view
        /// reports.
        /// </summary>
        public bool CancellationPending { get { return view.CancellationPending; } }
    }
}
