/*
 * Drives the categories screen. Categories loads every category through the logic layer and hands
 * the result to the view, while the Show methods open related screens. Most of these resolve the
 * target view from the container, copy this view's IsShoppingCart flag onto it so the
 * shopping-list or cart mode carries over, and then navigate to it.
 */
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Views.Recipes;

namespace CarroDeLaCompra.Presenters.Categories
{
    public class CategoriesPresenter:CategoriesPresenterBase<ICategoriesView> 
    {
        public CategoriesPresenter(ICategoriesView view, ICategoriesLogic Logic)
            : base(view, Logic)
        {
        }

        public void Categories()
        {
            // The presenter passes itself to FillCategories, so the logic layer receives both the
            // full list from All and this presenter.
            view.SetCategories(logic.FillCategories(logic.All(), this));
        }

        public void ShowAddCategoryView()
        {
            var addCategoryView = ApplicationRoot.Container.Resolve<IAddCategoryView>();
            addCategoryView.IsShoppingCart = view.IsShoppingCart; 
            Navigator.Current.Navigate(addCategoryView);
        }

        public void ShowDeleteCategoriesView()
        {
            var deleteCategoriesView = ApplicationRoot.Container.Resolve<IDeleteCategoriesView>();
            deleteCategoriesView.IsShoppingCart = view.IsShoppingCart; 
            Navigator.Current.Navigate(deleteCategoriesView);
        }

        public void ShowRecipesView()
        {
            // This uses the generic Navigate overload, so no IsShoppingCart mode is handed to the
            // recipes view.
            Navigator.Current.Navigate<IRecipesView>();
        }

        public void ShowOrderCategoriesView()
        {
            var orderCategoriesView = ApplicationRoot.Container.Resolve<IOrderCategoriesView>();
            orderCategoriesView.IsShoppingCart = view.IsShoppingCart; 
            Navigator.Current.Navigate(orderCategoriesView);
        }

        public void ShowProductsSearchView()
        {
            var productsSearchView = ApplicationRoot.Container.Resolve<IProductsSearchView>();
            productsSearchView.IsShoppingCart = view.IsShoppingCart; 
            // The search is cleared before navigating so the search screen does not open showing
            // an earlier query.
            productsSearchView.ClearSearch();
            Navigator.Current.Navigate(productsSearchView);
        }
    }
}
