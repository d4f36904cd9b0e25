/*
 * Category editing screen contract: takes a category id, shows the category, and lists its
 * products with a flag telling whether any exist.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Categories;
using System.Collections.Generic;

namespace CarroDeLaCompra.Views.Categories
{
    public interface IEditCategoryView :
        IIsShoppingCartView,
        IView<EditCategoryPresenter>
    {
        string CategoryId { get; set; }
        void SetCategory(Category category);
        void SetProductsFromCategory(IEnumerable<Product> products, bool existProducts);
    }
}
