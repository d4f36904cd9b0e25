/*
 * Form for naming a new market. Each activation clears the name box, disables Done, refills the
 * list and focuses the name box. The list header holds one non-selectable item saying there are no
 * items and they can be added later. Done sends the typed name to the presenter's Create, and
 * Cancel calls the presenter's Cancel, both with the wait cursor shown. IsShoppingCart and
 * ProductId are plain properties for the navigating code to fill.
 */
namespace CarroDeLaCompra.Views.Markets
{
    using System.Windows.Forms;
    using CarroDeLaCompra.Presenters.Markets;
    using CarroDeLaCompra.Views.Categories;
    using CarroDeLaCompra.Views.Common;
    using CarroDeLaCompra.Views.Resources.TextUI;
    using CarroDeLaCompra.Views.Resources;

    public class AddMarketView : EntityForm, IAddMarketView, IIsShoppingCartView, IView<AddMarketPresenter>, IView
    {
        public AddMarketView()
        {
            manilaHeader.Text = TextUI.AddMarket;
            labelName.Text = TextUI.MarketName;
            pictureBox.Image = HeaderImages.header_add_to_shopping_cart;
        }


        protected override void AddHeaderList()
        {
            // Eligible is false, so this placeholder item cannot be chosen.
            this.kListControl.AddItem(new ManilaPanelItemCustom()
            {
                MainText = TextUI.NoItems,
                SecondaryText = TextUI.CanAddLater,
                YIndex = 0,
                Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_package,
                Eligible = false
            });
        }
        #region IAddMarketView
        public bool IsShoppingCart { get; set; }
        public string ProductId { get; set; }
        #endregion

        #region IView
        public AddMarketPresenter Presenter { get; set; }
        #endregion

        #region EventHadler
        protected override void menuItemDone_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Create(this.textBoxName.Text);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Cancel();
            Cursor.Current = Cursors.Default;
        }

        protected override void Form_Activated(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Reset on every activation, because the same form instance can be shown again with
            // the previous name still in the box.
            this.menuItemDone.Enabled = false;
            this.textBoxName.Text = string.Empty;

            FillListAsync();
            this.textBoxName.Focus();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Explicit IView members route Hide and Show to the Form's own methods.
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
