/*
 * Lists categories that match a search and assigns the chosen one to the product whose id the view
 * holds, then goes back. Adding a category creates it first and assigns the new id the same way.
 */
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Categories;

namespace CarroDeLaCompra.Presenters.Categories
{
  public class CategoriesSearchPresenter : CategoriesPresenterBase<ICategoriesSearchView>
  {
    private readonly ICategoriesSearchView view;
    private readonly IProductsLogic productsLogic;

    public CategoriesSearchPresenter(ICategoriesSearchView view, ICategoriesLogic Logic, IProductsLogic productsLogic)
      : base(view, Logic)
    {
      this.view = view;
      this.productsLogic = productsLogic;
    }

    public void Categories(string criteria)
    {
      view.SetCategories(logic.FillCategories(logic.Search(criteria), this));
    }

    /// <summary>
    /// The update finishes before Back(), so the new category is stored before the view is left.
    /// </summary>
    public override void SelectCategory(string categoryId)
    {
      productsLogic.UpdateCategory(view.ProductId, categoryId);
     
      Back();
    }

    public void AddCategory(string nameCategory)
    {
      SelectCategory(logic.Create(nameCategory));
    }
  }
}
