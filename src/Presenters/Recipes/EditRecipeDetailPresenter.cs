/*
 * Shows and edits one recipe detail, identified by the view's RecipeDetailId. RecipeDetail loads
 * that detail into the view. Update saves the new quantity and note and then goes back. Cancel
 * goes back without saving anything.
 */
using CarroDeLaCompra.Views.Recipes;
using CarroDeLaCompra.Logic;

namespace CarroDeLaCompra.Presenters.Recipes
{
    public class EditRecipeDetailPresenter : PresenterBase
    {
        #region Declaraciones
        private IEditRecipeDetailView view;
        private IRecipesLogic logic; 
        #endregion

        #region Conctructor
        public EditRecipeDetailPresenter(IEditRecipeDetailView view, IRecipesLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }
        #endregion

        #region Metodos públicos
        public void Update(double quantity, string note)
        {
            // The save happens before GoBack, so the previous screen sees the updated detail.
            this.logic.UpdateDetail(this.view.RecipeDetailId, quantity, note);
            Navigator.Current.GoBack();
        }
        public void RecipeDetail()
        {
            this.view.SetRecipeDetail(this.logic.Detail(this.view.RecipeDetailId));
        }

        public void Cancel()
        {
            Navigator.Current.GoBack();
        }
        #endregion
    }
}
