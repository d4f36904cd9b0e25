/*
 * Fills the ordering list on a background worker: each activation calls FillListAsync, whose work
 * handler calls the presenter's Products. SetProducts clears the list and adds one order item per
 * product in the order received. Done reads the ids back in the list's current order and passes
 * them to the presenter, and the sort and cancel items call the presenter directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Common.Form;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Products
{
  /// <summary>
  /// Lets the user set the order of a category's products by arranging list items.
  /// </summary>
  public class OrderProductsView : OrderForm, IOrderProductsView
  {
    public OrderProductsView()
    {
      manilaHeader.Text = TextUI.ChooseProduct;
      pictureBox.Image = HeaderImages.header_package;
    }

    protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
    {
      Presenter.Products();
    }

    #region IOrderProductsView Members

    public bool IsShoppingCart { get; set; }

    public string CategoryId { get; set; }

    public void SetProducts(IEnumerable<Product> products)
    {
      // SetProducts can run off the UI thread while the list fills, so the clear is sent to the
      // control's own thread through Invoke.
      Invoke(new Action(() => kListControl.Clear()));
      int pos = 0;

      foreach (Product product in products)
      {
        // A cancelled fill stops adding items and leaves a partial list. pos still matches the
        // place of each item already added.
        if (FillListAsync_CancellationPending)
          break;

        // Example: products arriving as A, B, C get YIndex 0, 1 and 2, the same as their places in
        // the list.
        AddItemToList(new ManilaPanelItemOrder
        {
          MainText = product.Name,
          SecondaryText = product.LongStringQuantityUnit(),
          Id = product.Id,
          YIndex = pos++
        });
      }
    }

    public OrderProductsPresenter Presenter { get; set; }

    #endregion

    /// <summary>
    /// The new order is the list's current item order.
    /// </summary>
    protected override void menuItemOrder_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      ManilaPanelItemOrder vItem;
      List<string> idsProducts = new List<string>();

      for (int vPos = 0; vPos < kListControl.Count; vPos++)
      {
        vItem = kListControl[vPos] as ManilaPanelItemOrder;
        // Rows that are not order items are skipped, so the id list holds only products, in their
        // on-screen order.
        if (vItem != null)
          idsProducts.Add(vItem.Id);
      }
      Presenter.OrderProducts(idsProducts);
      Cursor.Current = Cursors.Default;
    }

    protected override void menuItemCancel_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.BackView();
      Cursor.Current = Cursors.Default;
    }

    protected override void menuItemSortAlpha_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.ShortAlphabetically();
      Cursor.Current = Cursors.Default;
    }

    protected override void Form_Activated(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
      FillListAsync();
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
