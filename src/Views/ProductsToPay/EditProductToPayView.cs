/*
 * Shopping cart form for editing one cart item: quantity, price and note, shown beside cart
 * statistics. On activation it applies the current market's colour and asks the presenter for the
 * item and the statistics, which arrive through SetProductToPay and SetStatistic. The menu sends
 * the edited values back, removes the item, or opens the product or category editors; changing
 * market is disabled on this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CarroDeLaCompra.Presenters.ProductsToPay;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.ProductsToPay
{
  public class EditProductToPayView : ProductToForm, IEditProductToPayView
  {
    public EditProductToPayView()
    {
      menuItemDone.Text = TextUI.Modify;
      menuItemDelete.Text = TextUI.RemoveItFromTheCart;
      Text = TextUI.ShoppingCart;

      menuItemChangeMarket.Enabled = false;

      pictureBox.Image = HeaderImages.header_shopping_cart_accept;
    }

    #region IEditProductToPayView Members

    public string ProductToId { get; set; }


    #endregion

    #region IStatisticView Members

    public void SetStatistic(Entities.TotalStatistic statistic)
    {
      statisticsUserControl.Statistic = statistic;

    }

    #endregion

    #region IView<EditProductToPayPresenter> Members

    /// <summary>
    /// Name, price and unit come from the product-market link, while quantity and note belong to
    /// the cart item itself.
    /// </summary>
    public void SetProductToPay(Entities.ProductToPayEx productToPay)
    {

      manilaHeader.Text = productToPay.ProductMarket.Product.Name;
      priceUserControl.Quantity = productToPay.Quantity;
      priceUserControl.Price = productToPay.ProductMarket.Price;
      priceUserControl.UnitLabelText = productToPay.ProductMarket.Product.ShortStringQuantityUnit();
      noteUserControl.Text = productToPay.Note; 
    }

    public EditProductToPayPresenter Presenter { get; set; }

    #endregion

    #region IIsShoppingCartView Members

    /// <summary>
    /// Always reports cart mode; assigned values are ignored.
    /// </summary>
    public bool IsShoppingCart { get { return true; } set { } }

    #endregion

    protected override void Form_Activated(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      // ApplicationRoot.ActualMarket is dereferenced here, so it must be set before this form
      // activates.
      priceUserControl.MarketColor = ApplicationRoot.ActualMarket.Color;
      Presenter.ProductToPay();
      Presenter.Statistic();

      Cursor.Current = Cursors.Default;
    }
    protected override void menuItemDone_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      // Sends the values currently in the controls, including any edits made since loading.
      Presenter.Update(priceUserControl.Quantity, priceUserControl.Price, noteUserControl.Text);
      Cursor.Current = Cursors.Default;
    }

    protected override void menuItemEdit_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.ShowEditProductView();
      Cursor.Current = Cursors.Default;
    }

    protected override void menuItemCancel_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.BackView();
      Cursor.Current = Cursors.Default;
    }
    protected override void menuItemDelete_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.DeteleFromList();
      Cursor.Current = Cursors.Default;
    }

    protected override void menuItemChangeCategory_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.ShowCategoriesSearchView();
      Cursor.Current = Cursors.Default;
    }

    #region IView Members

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
