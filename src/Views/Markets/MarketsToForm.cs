/*
 * Shows a choose-a-market list on a back-only form and routes each action to a markets presenter.
 * Back, new, edit and select each show a wait cursor while they call the matching presenter
 * method. The background fill asks the presenter for the markets. The form serves as the IView so
 * the presenter can show and hide it.
 */
using System.ComponentModel;
using System;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Entities;
using System.Drawing;
using CarroDeLaCompra.Views.Resources.TextUI;
using System.Windows.Forms;
using CarroDeLaCompra.Views.Resources;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views.Common;

namespace CarroDeLaCompra.Views.Markets
{
    public class MarketsToForm<TPresenter, TView> 
        : ManilaBackForm, IView<TPresenter>
        where TPresenter : MarketsPresenterBase<TView>
        where TView : IIsShoppingCartView
    {
        public MarketsToForm()
        {
            // Runs after the base constructor, so it changes the header text and the image that
            // the base form has already set up.
            CustomInitializeComponent();
        }

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            TPresenter view = Presenter;

            // Called as a DoWork handler, so the presenter's Markets call runs on the background
            // worker's thread.
            view.Markets();
        }

        #region IView<TPresenter> Members

        public TPresenter Presenter { get; set; }

        #endregion

        private void CustomInitializeComponent()
        {
            this.manilaHeader.Text = TextUI.ChooseMarket;
			this.pictureBox.Image = HeaderImages.header_shopping_cart;
        }
        #region Eventos de los Botones

        protected override void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            TPresenter view = Presenter;
            view.GoBack();
            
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
        /// Unlike the select handler, edit accepts any non-null row, so rows that are not
        /// ManilaPanelItemCustom also reach ShowEditMarketView with their Id.
        /// </summary>
        protected override void listItemEdit_OnClick(ManilaPanelItemEligible panelItem)
        {
            ManilaPanelItemEligible item = panelItem;

            if (item != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                TPresenter view = Presenter;

                view.ShowEditMarketView(item.Id);

                Cursor.Current = Cursors.Default;
            }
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
        #endregion


        #region IView<TPresenter> Members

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
