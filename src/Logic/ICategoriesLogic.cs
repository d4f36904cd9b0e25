/*
 * Extends the generic logic contract with category operations: listing, creation returning the new
 * id, renaming while releasing products, bulk deletion, searching, reordering by id sequence and
 * assigning products to a category.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters;

namespace CarroDeLaCompra.Logic
{
    public interface ICategoriesLogic : ILogic<Category>
    {
        IEnumerable<Category> All();

        string Create(string categoryName);
        void Update(string categoryId, string categoryName, IEnumerable<string> productsToLiberate);
        void Delete(IEnumerable<string> categoriesId);
        /// <summary>
        /// Takes a cancellation presenter whose CancellationPending flag a long fill can check;
        /// ProductsPresenter passes itself for the analogous product fill.
        /// </summary>
        IEnumerable<CategoryEx> FillCategories(IEnumerable<Category> categories, ICancelationPresenter presenter);
        IEnumerable<Category> Search(string criteria);
        void Order(IEnumerable<string> categoryIds);
        void AddProducts(IEnumerable<string> productsId, string categoryId);
    }
}
