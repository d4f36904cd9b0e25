/*
 * Connects the market list screen to a generic markets presenter. Each menu key and list click
 * shows a wait cursor, forwards to one presenter method, and then restores the cursor. The
 * background fill asks the presenter for the markets. The form also serves as the IView, so the
 * presenter can show and hide it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Categories;
using System;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Markets
{
    public class MarketsFormBase<TPresenter, TView>
        : MarketsForm, IView<TPresenter>
        where TPresenter : MarketsPresenterBase<TView>
        where TView : IIsShoppingCartView
    {
        #region Eventos de los Botones

        /// <summary>
        /// Runs as the DoWork handler of a background worker, so the presenter's Markets call runs
        /// off the UI thread.
        /// </summary>
        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            TPresenter view = Presenter;

            view.Markets();
        }

        protected override void menuItemNew_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the whole presenter call and is reset to the default once the
            // call returns.
            Cursor.Current = Cursors.WaitCursor;

            TPresenter view = Presenter;
            view.ShowAddMarketView();

            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            TPresenter view = Presenter;
            view.GoBack();

            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemOrder_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            TPresenter view = Presenter;
            view.ShowOrderMarketsView();

            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemExit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            TPresenter view = Presenter;
            view.ExitApplication();

            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemDelete_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            TPresenter view = Presenter;
            view.ShowDeleteMarketsView();

            Cursor.Current = Cursors.Default;
        }

        protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;

            TPresenter view = Presenter;

            view.ShowAddMarketView();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only ManilaPanelItemCustom rows select a market; a click on any other row type does
        /// nothing.
        /// </summary>
        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            ManilaPanelItemCustom item = panelItem as ManilaPanelItemCustom;

            if (item != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                TPresenter view = Presenter;

                view.SelectMarket(item.Id);

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Editing uses the same type filter as selection, so it too reaches the presenter only for
        /// ManilaPanelItemCustom rows.
        /// </summary>
        protected override void listItemEdit_OnClick(ManilaPanelItemEligible panelItem)
        {
            ManilaPanelItemCustom item = panelItem as ManilaPanelItemCustom;

            if (item != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                TPresenter view = Presenter;

                view.ShowEditMarketView(item.Id);

                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region IView<TPresenter> Members

        /// <summary>
        /// Must be assigned before any handler runs, because each handler calls a method on it
        /// without a null check.
        /// </summary>
        public TPresenter Presenter { get; set; }

        #endregion


        #region IView<TPresenter> Members

        /// <summary>
        /// The interface members are implemented explicitly and forward to the Form's own Hide and
        /// Show.
        /// </summary>
        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }

        #endregion
    }
}
