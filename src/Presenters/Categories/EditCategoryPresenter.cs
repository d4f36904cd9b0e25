/*
 * Presenter for editing one category. Every method reads the category id from the view, so the
 * view's CategoryId must be set before any call. It loads the category and that category's
 * products into the view. It saves a new name together with the products to release, then goes
 * back. It can also open the screen that adds products to this category, passing along the id and
 * the cart mode.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Products;

namespace CarroDeLaCompra.Presenters.Categories
{
    public class EditCategoryPresenter : PresenterBase
    {
        private IEditCategoryView view;
        private ICategoriesLogic logic;
        private IProductsLogic productsLogic;

        public EditCategoryPresenter(IEditCategoryView view, ICategoriesLogic logic, IProductsLogic productsLogic)
        {
             this.view = view;
             this.logic = logic;
             this.productsLogic = productsLogic;
        }

        public void Update(string categoryName, IEnumerable<string> productsToLiberate)
        {
            // The name and the products to release are saved in one logic call, before the return
            // to the previous screen.
            logic.Update(view.CategoryId, categoryName, productsToLiberate);
            Cancel();
        }
        
        public void Category()
        {
            view.SetCategory(logic.Get(view.CategoryId));
        }

        public void ProductFromCategory()
        {
            var products = productsLogic.FindByCategory(view.CategoryId);
            // The flag passed to the view comes from productsLogic.Count being non-zero, not from
            // the product list just found for this category.
            view.SetProductsFromCategory(products, productsLogic.Count != 0);
        }

        public void Cancel()
        {
            Navigator.Current.GoBack();
        }

        public void ShowAddProductsToCategoryView()
        {
            // The new view gets the category id and cart flag before Navigate, so it has them when
            // it is first shown.
            var AddProductsToCategoryView = ApplicationRoot.Container.Resolve<IProductsToCategoryView>();
            AddProductsToCategoryView.CategoryId = view.CategoryId;
            AddProductsToCategoryView.IsShoppingCart = view.IsShoppingCart;
            Navigator.Current.Navigate(AddProductsToCategoryView);
        }
    }
}
