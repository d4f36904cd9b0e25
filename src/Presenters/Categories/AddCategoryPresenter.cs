/*
 * Creates a category from the given name and then opens the products view for it, while Cancel
 * simply navigates back.
 */
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Logic;

namespace CarroDeLaCompra.Presenters.Categories
{
    public class AddCategoryPresenter
    {
        ICategoriesLogic logic;

        public AddCategoryPresenter(ICategoriesLogic logic)
        {
            this.logic = logic;
        }

        public void Create(string categoryName)
        {
            ShowProductsView(logic.Create(categoryName));
        }

        /// <summary>
        /// The view is resolved from the container, given the new category id, and shown through
        /// NavigateWithoutHistory rather than a normal navigation.
        /// </summary>
        static void ShowProductsView(string categoryId)
        {
            Views.Products.IProductsView productsView = ApplicationRoot.Container.Resolve<Views.Products.IProductsView>();
            productsView.CategoryId = categoryId;
            Navigator.Current.NavigateWithoutHistory(productsView);
        }

        public void Cancel()
        {
            Navigator.Current.GoBack();
        }
    }
}
