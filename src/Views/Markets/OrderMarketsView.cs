/*
 * Form for putting markets into a manual order. On activation it sets the title from
 * IsShoppingCart and starts the base form's asynchronous fill, whose worker calls
 * Presenter.Markets. SetMarkets fills the list and stops early if the fill is cancelled. The order
 * menu item reads item ids in display order and passes them to the presenter, and the other menu
 * items show a wait cursor while the presenter goes back or sorts alphabetically.
 */
#region

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Common.Form;
using CarroDeLaCompra.Views.Resources.TextUI;

#endregion

namespace CarroDeLaCompra.Views.Markets
{
    public class OrderMarketsView : OrderForm, IOrderMarketsView
    {
        public OrderMarketsView()
        {
            // Headers
            manilaHeader.Text = TextUI.SortingMarkets;
            pictureBox.Image = Resources.HeaderImages.header_shopping_cart;
        }

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            // This runs in the fill's DoWork handler on a background thread, not on the UI thread.
            Presenter.Markets();
        }

        #region IOrderMarketsView

        public void SetMarkets(IEnumerable<Market> markets)
        {
            // Invoke runs the clear on the control's UI thread, which is needed when this is
            // called from the background fill.
            Invoke(new Action(()=>kListControl.Clear()));
            int count = 0;
            foreach (Market cat in markets)
            {
                if (FillListAsync_CancellationPending) break;
                // YIndex counts 0, 1, 2 in the order the markets arrive, and that sets each item's
                // starting position.
                AddItemToList(new ManilaPanelItemOrder
                {
                    MainText = cat.Name,
                    SecondaryText = TextUI.SortMarket ,
                    Id = cat.Id,
                    BackColor = cat.Color,
                    YIndex = count++
                });
            }
        }

        public bool IsShoppingCart { get; set; }
        #endregion IOrderMarketsView

        #region IView<OrderMarketsPresenter> Members

        public OrderMarketsPresenter Presenter { get; set; }

        #endregion IView<OrderMarketsPresenter> Members

        #region Events

        protected override void menuItemOrder_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            List<string> order = new List<string>();
            // Ids are read in the list's current order, so after the user moves items the list
            // reflects the new order. Items A, B, C give ["idA", "idB", "idC"], and items of any
            // other type are skipped.
            for (int i = 0; i < kListControl.Count; i++)
            {
                ManilaPanelItemOrder item = kListControl[i] as ManilaPanelItemOrder;
                if (item != null)
                {
                    order.Add(item.Id);
                }
            }
            Presenter.OrderCategories(order);
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        protected override void menuItemSortAlpha_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Presenter.ShortAlphabetically();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion Events

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The title depends on IsShoppingCart, so it must be set before the form is activated.
            Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            FillListAsync();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #region IView<OrderMarketsPresenter> 
        /// <summary>
        /// The explicit interface members route IView calls to the form's own Hide and Show.
        /// </summary>
        void IView.Hide()
        {
            this.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }
        #endregion IView<OrderMarketsPresenter>
    }
}
