/*
 * Shared category list contract: receives extended categories and reports whether cancellation is
 * pending.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Views.Categories
{
    public interface ICategoriesViewBase : IIsShoppingCartView, IView
    {
        void SetCategories(IEnumerable<CategoryEx> categories);

        bool CancellationPending { get; }
    }
}
