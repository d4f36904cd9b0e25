/*
 * Loads every category into the ordering view, either in stored order or sorted by name. It saves
 * the order the user submits and then goes back. The presenter passes itself to FillCategories as
 * the cancellation source, and its CancellationPending always returns false, so that fill is never
 * cut short from here.
 */
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Presenters.Categories
{
    public class OrderCategoriesPresenter : ICancelationPresenter
    {
        ICategoriesLogic logic;
        IOrderCategoriesView view;

        public OrderCategoriesPresenter(IOrderCategoriesView view, ICategoriesLogic logic)
        {
            this.view = view;
            this.logic = logic;
        }

        public void Categories()
        {
            view.SetCategories(logic.FillCategories(logic.All(), this));
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }

        public void OrderCategories(IEnumerable<string> categoryIds)
        {
            // The ids are passed to the logic in the sequence the view supplied, and that sequence
            // is the order saved.
            logic.Order(categoryIds);
            this.BackView();
        }

        /// <summary>
        /// Shows the categories ordered alphabetically by name
        /// </summary>
        public void ShortAlphabetically()
        {
            // Only the displayed list is sorted; nothing is stored until OrderCategories is
            // called.
            view.SetCategories(logic.FillCategories(logic.All(), this).OrderBy(x => x.Name));
        }

        #region ICancelationPresenter Members

        public bool CancellationPending
        {
            get { return false; }
        }
        #endregion
    }
}
