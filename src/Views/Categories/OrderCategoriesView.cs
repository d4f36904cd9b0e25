/*
 * Screen for reordering categories. On activation it sets the cart or list title and starts the
 * base form's asynchronous fill, whose worker asks the presenter for categories. SetCategories
 * rebuilds the list with one orderable row per category. Saving reads the rows top to bottom and
 * hands their ids to the presenter in that order, so the row order on screen becomes the stored
 * order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Common.Form;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Categories
{
  public class OrderCategoriesView : OrderForm, IOrderCategoriesView
  {
    public OrderCategoriesView()
    {
      manilaHeader.Text = TextUI.SortingCategories;
      pictureBox.Image = HeaderImages.header_database;
    }

    protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
    {
      Presenter.Categories();
    }


    #region IOrderCategoriesViewBase Members

    public bool IsShoppingCart { get; set; }

    #endregion

    #region ICategoriesViewBase Members

    /// <summary>
    /// Always false here; the fill loop checks FillListAsync_CancellationPending instead.
    /// </summary>
    public bool CancellationPending
    {
      get { return false; }
    }

    public void SetCategories(IEnumerable<CategoryEx> categories)
    {
      // Invoke runs the clear on the UI thread, as the list may be filled from the background
      // worker.
      Invoke(new Action(() => kListControl.Clear()));
      // pos gives each row its starting YIndex: 0, 1, 2 and so on, in the order the categories
      // arrive.
      int pos = 0;

      foreach (CategoryEx cat in categories)
      {
        // A cancelled fill stops adding rows, leaving the list partial.
        if (FillListAsync_CancellationPending)
          break;

        AddItemToList(new ManilaPanelItemOrder
        {
          MainText = string.Format(TextUI.ContainXProducts, cat.Name, cat.ProductCount),
          SecondaryText = TextUI.SortCategory,
          Id = cat.Id,
          YIndex = pos++
        });
      }

    }
    #endregion

    #region IView<OrderCategoriesPresenter> Members

    public OrderCategoriesPresenter Presenter { get; set; }

    #endregion

    protected override void menuItemOrder_Click(object sender, EventArgs e)
    {

      Cursor.Current = Cursors.WaitCursor;
      ManilaPanelItemOrder vItem;
      List<string> idsCategories = new List<string>();

      // Ids are collected in list order; rows that are not ManilaPanelItemOrder are skipped, so
      // only category rows shape the stored order.
      for (int vPos = 0; vPos < kListControl.Count; vPos++)
      {
        vItem = kListControl[vPos] as ManilaPanelItemOrder;
        if (vItem != null)
          idsCategories.Add(vItem.Id);

      }
      Presenter.OrderCategories(idsCategories);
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
