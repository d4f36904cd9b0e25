/*
 * Lets the user search products and attach the chosen ones to the view's category. It uses the
 * shared search from ProductSearchBase, then adds the selected ids through the categories logic
 * and returns to the previous screen.
 */
namespace CarroDeLaCompra.Presenters.Products
{
	using CarroDeLaCompra.Logic;
	using CarroDeLaCompra.Views.Products;
    using System;
    using System.Collections.Generic;
    using CarroDeLaCompra.Entities;

    public class ProductsToCategoryPresenter : ProductSearchBase<IProductsToCategoryView>
	{
		private ICategoriesLogic categoriesLogic;

		public ProductsToCategoryPresenter(IProductsToCategoryView view, IProductsLogic productsLogic, ICategoriesLogic categoriesLogic) : base(view, productsLogic)
		{
			this.categoriesLogic = categoriesLogic;
		}

        public void AddProductsToCategory(IEnumerable<String> productsId)
        {
            // The target category comes from the view, not from a parameter. It must be set before
            // this is called.
            categoriesLogic.AddProducts(productsId, this.view.CategoryId);
            BackView();
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }

        /// <summary>
        /// No quantity function is supplied, so the search fill gets null here.
        /// </summary>
        protected override Func<string, QuantityBase> GetQuantity()
        {
            return null;
        }
    }
}
