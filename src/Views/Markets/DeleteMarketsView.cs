/*
 * Lets the user tick markets to delete. The background work asks the presenter for markets, and
 * SetMarkets turns them into rows: a fixed row while IndexListItem is 0 and for the market named
 * by ExcudeMarketId, a checkbox row for every other market. Ticking updates the Ok item. Ok
 * collects the ticked ids, asks for confirmation and hands them to the presenter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Resources;
using RTB = CarroDeLaCompra.Views.Resources.TextUI.TextUI;

namespace CarroDeLaCompra.Views.Markets
{
    public class DeleteMarketsView : DeleteForm, IDeleteMarketsView
    {
        public DeleteMarketsView()
        {
            manilaHeader.Text = RTB.SelectMarket;

            pictureBox.Image = HeaderImages.remove_from_shopping_cart;
        }

        protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Presenter.Martkets();
        }

        public string ExcudeMarketId { get; set; }

        public void SetMarkets(IEnumerable<Market> markets)
        {
            foreach (var market in markets)
            {
                // Stops adding rows once the background fill has been asked to cancel, which
                // leaves the list partial.
                if (FillListAsync_CancellationPending) break;

                // IndexListItem is tested before the generators post-increment it. E.g. starting
                // at 0, markets A, B and C, with ExcudeMarketId equal to C's id, give fixed A,
                // checkbox B and fixed C.
                if (IndexListItem != 0 && market.Id != ExcudeMarketId)
                {
                    var newItem = GenerateSelectableItem(market);
                    // Only checkbox rows get this handler, so only they can change whether Ok is
                    // enabled.
                    newItem.StatusChanged += new ManilaPanelItemCheckBoxCustom.StatusChangedEventHandler(listItemCheckBox_StatusChanged);
                    AddItemToList(newItem);
                }
                else
                    AddItemToList(GenerateNoSelectableItem(market));
            }
        }
        private ManilaPanelItemCheckBoxCustom GenerateSelectableItem(Market market)
        {
            var panel = new ManilaPanelItemCheckBoxCustom
            {
                MainText = market.Name,
                SecondaryText = RTB.DeleteMarket,
                BackColor = market.Color,
                Id = market.Id,
                YIndex = IndexListItem++,
                Image = ButtonImages.button_remove_from_shopping_cart
            };

            return panel;
        }
        private ManilaPanelItemEligible GenerateNoSelectableItem(Market market)
        {
            var item = new ManilaPanelItemCustom
            {
                MainText = market.Name,
                SecondaryText = string.Empty,
                BackColor = market.Color,
                YIndex = IndexListItem++,
                Image = ButtonImages.Button_shopping_cart_accept,
                Eligible = false,
                InvertColor = true
            };

            return item;
        }

        public bool IsShoppingCart { get; set; }

        public DeleteMarketsPresenter Presenter { get; set; }


        protected override void menuItemOk_Click(object sender, EventArgs e)
        {
            // Only checkbox rows carry a Checked state; fixed rows fail the as cast and are
            // skipped.
            var arrayMarketId = new List<string>();

            for (int i = 0; i < kListControl.Count; i++)
                if (kListControl[i] as ManilaPanelItemCheckBoxCustom != null)
                {
                    var item = kListControl[i] as ManilaPanelItemCheckBoxCustom;

                    if (item.Checked == true)
                        arrayMarketId.Add(item.Id);
                }


            // The ids are gathered before asking. Answering No discards them and deletes nothing,
            // and the wait cursor covers only the delete call.
            if (ManilaMessageBoxHelper.MessageBoxShow(RTB.DeleteMarket, RTB.DeleteMarketsQuestion, RTB.Yes, RTB.No) == ManilaMessageBoxHelper.Result.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                Presenter.DeleteMarkets(arrayMarketId);
                Cursor.Current = Cursors.Default;
            }

        }
        protected override void menuItemCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        private void listItemCheckBox_StatusChanged(object Sender, bool Checked)
        {
            bool exitElement = false;

            // Stops at the first ticked checkbox; Ok is enabled only while at least one market is
            // ticked.
            for (int i = 0; i < kListControl.Count; i++)
                if (kListControl[i] as ManilaPanelItemCheckBoxCustom != null)
                    if ((kListControl[i] as ManilaPanelItemCheckBoxCustom).Checked)
                    {
                        exitElement = true;
                        break;
                    }

            menuItemOk.Enabled = exitElement == true;
        }

        /// <summary>
        /// Explicit IView members forward to the form's own Hide and Show.
        /// </summary>
        void IView.Hide()
        {
            base.Hide();
        }
        void IView.Show()
        {
            base.Show();
        }
    }
}
