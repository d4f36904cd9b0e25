/*
 * Form for editing a product's name, quantity unit and market availability. On activation it sets
 * the cart or list title, then asks the presenter for the product, and SetProduct fills the
 * fields. Done sends the edited name and unit back to the presenter, and tapping the markets item
 * opens market selection for the product.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;


namespace CarroDeLaCompra.Views.Products
{
  public class EditProductView : ProductForm, IEditProductView
  {
    public EditProductView()
    {
      manilaHeader.Text = TextUI.ModifyProduct;
      menuItemDone.Text = TextUI.Modify;
      pictureBox.Image = HeaderImages.header_package_accept;
      manilaItemControlMarkets.SecondaryText = TextUI.ChangeAvailability;
    }

    #region IEditProductView Members

    public string ProductId { get; set; }
    #endregion

    #region IIsShoppingCartView Members

    public bool IsShoppingCart { get; set; }

      #endregion

    #region IView<EditProductPresenter> Members

    public void SetProduct(Product product)
    {
      textBoxName.Text = product.Name;
      QuantityUnit = product.QuantityUnit;

      // Only a summary of availability is shown here; the per-market choice is made through
      // ShowMarketsToProduct.
      manilaItemControlMarkets.MainText = product.OnAllMarkets ?
        TextUI.AllMarkets : TextUI.SomeMarkets;
    }

    public EditProductPresenter Presenter { get; set; }



    #endregion

    protected override void menuItemDone_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      // The name is passed as typed, without trimming.
      Presenter.Update(textBoxName.Text, QuantityUnit);
      Cursor.Current = Cursors.Default;
    }

    protected override void menuItemCancel_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.Cancel();
      Cursor.Current = Cursors.Default;
    }

    protected override void Form_Activated(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
      Presenter.Product();

      // Checked after Presenter.Product() so the loaded name is tested; a blank or whitespace-only
      // name leaves Done disabled, e.g. "  " trims to length 0.
      menuItemDone.Enabled = textBoxName.Text.Trim().Length > 0;

      Cursor.Current = Cursors.Default;
    }


    protected override void manilaItemControlMarkets_MouseUp(object sender, MouseEventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.ShowMarketsToProduct();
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
