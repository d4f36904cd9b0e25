/*
 * Drives a product search screen that attaches products to the recipe whose id its view holds.
 * When a product is chosen, the presenter opens the add-detail view if the recipe does not yet
 * contain that product, or the edit-detail view for the existing detail. Typing a new name opens a
 * product-creation view instead. Bulk additions go through the recipes logic and then go back to
 * the previous screen. The search base class is given a per-product lookup of the recipe's
 * quantity.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Entities;
using System;
using CarroDeLaCompra.Views.Recipes;
using CarroDeLaCompra.Views;

namespace CarroDeLaCompra.Presenters.Products
{
    public class ProductsToRecipePresenter : ProductSearchBase<IProductsToRecipeView>
    {
        private IRecipesLogic recipesLogic;

        public ProductsToRecipePresenter(IProductsToRecipeView view,
            IProductsLogic productsLogic,
            IRecipesLogic recipesLogic) : base(view, productsLogic)
        {
            this.recipesLogic = recipesLogic;
        }

        public void ShowProductToRecipeView(string productId)
        {
            // A null result means the product is not in this recipe yet, and that decides between
            // the add and edit views below.
            RecipeDetail recipeDetail = recipesLogic.ProductInRecipe(view.RecipeId, productId);
            IView viewNavigator;

            if (recipeDetail == null)
            {
                // This local view shadows the presenter's field, so this.view is still the search
                // view that holds the recipe id.
                IAddRecipeDetailView view = ApplicationRoot.Container.Resolve<IAddRecipeDetailView>();
                view.ProductId = productId;
                view.RecipeId = this.view.RecipeId;
                viewNavigator = view;
            }
            else
            {
                IEditRecipeDetailView view = ApplicationRoot.Container.Resolve<IEditRecipeDetailView>();
                view.RecipeDetailId = recipeDetail.Id;
                viewNavigator = view;
            }

            Navigator.Current.Navigate(viewNavigator);
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }

        public void ShowAddProductToRecipeView(string name)
        {
            IAddProductToRecipeView view = ApplicationRoot.Container.Resolve<IAddProductToRecipeView>();
            view.RecipeId = this.view.RecipeId;
            view.Name = name;
            // This view is opened with NavigateWithoutHistory, unlike the two detail views above,
            // which use Navigate.
            Navigator.Current.NavigateWithoutHistory(view);
        }

        public void AddProduct(IEnumerable<string> productsToAdd)
        {
            // The products are saved before the presenter goes back.
            recipesLogic.AddProducts(productsToAdd, view.RecipeId);
            BackView();
        }

        protected override Func<string, QuantityBase> GetQuantity()
        {
            // Each call reads view.RecipeId again, so the lookup follows whatever recipe the view
            // holds at call time. A product that is not in the recipe yields null.
            return (x) => recipesLogic.ProductInRecipe(view.RecipeId, x);
        }
    }
}
