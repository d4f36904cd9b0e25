using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Products;
using CarroDeLaCompra.Views.Recipes;

namespace CarroDeLaCompra.Presenters.Recipes
{
    /// <summary>
    /// Presentador para la edicion de una receta.
    /// </summary>
    public class EditRecipePresenter
    {
        /// <summary>
        /// Vista actual.
        /// </summary>
        private IEditRecipeView view;

        /// <summary>
        /// Logica de negocios o LN.
        /// </summary>
        private IRecipesLogic logic;

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        /// <param name="view">Vista actual.</param>
        /// <param name="logic">Logica de negocios o LN.</param>
        public EditRecipePresenter(IEditRecipeView view, IRecipesLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        /// <summary>
        /// Obtiene de la Receta a partir del ID de la vista actual y notifica que esta cargada.
        /// </summary>
        public void Recipe()
        {
            // Loads the recipe by the id the view holds, so RecipeId must be set before this is
            // called.
            view.SetRecipe(logic.Get(this.view.RecipeId));
        }

        /// <summary>
        /// Obtiene lista de los detalles de dicha la Receta a partir del ID de la vista actual y notifica que estan cargadas.
        /// </summary>
        public void RecipeDetails()
        {
            // Details are fetched for the current market, so ApplicationRoot.ActualMarket must be
            // set; when it is null this dereference throws.
            view.SetRecipeDetail(logic.RecipeDetails(this.view.RecipeId, ApplicationRoot.ActualMarket.Id));
        }

        /// <summary>
        /// Actualiza la receta.
        /// </summary>
        /// <param name="name">Nombre de la receta a actualizar.</param>
        /// <param name="recipeDetailsToDelete">Lista con los ID de los detalles de la receta a borrar.</param>
        public void Update(string name, IEnumerable<string> recipeDetailsToDelete)
        {
            // Cancel is reached only after logic.Update returns; if the update throws, the view
            // stays open with the user's edits.
            logic.Update(this.view.RecipeId, name, recipeDetailsToDelete);
            Cancel();
        }

        /// <summary>
        /// Cancela y vuelve a la vista anterior.
        /// </summary>
        public void Cancel()
        {
            Navigator.Current.GoBack();
        }
     
        /// <summary>
        /// Muestra vista con los productos que se pueden añadir a la receta.
        /// </summary>
        public void ShowProductsToRecipeView()
        {
            // The local view shadows the field; the right-hand sides read this.view, the recipe
            // being edited.
            IProductsToRecipeView view = ApplicationRoot.Container.Resolve<IProductsToRecipeView>();
            view.RecipeId = this.view.RecipeId;
            view.IsShoppingCart = this.view.IsShoppingCart;
            // The search is cleared before navigating so the products view opens without the
            // filter from its previous use.
            view.ClearSearch();
            Navigator.Current.Navigate(view);
        }

        /// <summary>
        /// Opens the detail editor; only the detail id is passed, not the cart flag.
        /// </summary>
        public void ShowEditRecipeDetailView(string RecipeDetailId)
        {
            IEditRecipeDetailView view = ApplicationRoot.Container.Resolve<IEditRecipeDetailView>();
            view.RecipeDetailId = RecipeDetailId;
            Navigator.Current.Navigate(view);
        }
    }
}
