using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.ProductsToBuy;

namespace CarroDeLaCompra.Presenters.Categories
{
    /// <summary>
    /// Shared holder of the view and categories logic for category presenters; T fixes the concrete
    /// view type.
    /// </summary>
    public class CategoriesPresenterBase<T> : PresenterBase
     where T : ICategoriesView 
    {
        protected ICategoriesLogic logic;
        protected T view;

        public CategoriesPresenterBase(T view, ICategoriesLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }
    }
}
