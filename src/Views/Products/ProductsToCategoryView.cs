/*
 * Search screen for adding products to a category. The base form's asynchronous fill passes the
 * trimmed search text to the presenter, and products come back through SetProducts. They are
 * listed under a separator each time the category name changes, with products already in
 * CategoryId shown as fixed rows and the rest as checkboxes. Ticking any checkbox enables Add, and
 * Add sends the ids of every ticked row to the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;
using System.Linq;

namespace CarroDeLaCompra.Views.Products
{
  public class ProductsToCategoryView : EntitySearchForm, IProductsToCategoryView
  {

    public ProductsToCategoryView()
    {
      manilaHeader.Text = TextUI.AddToCategory;
      pictureBox.Image = HeaderImages.header_package_accept;
    }


    protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
    {
      // The argument is the string that FillListAsyncParameter returned.
      Presenter.Products(e.Argument as string);
    }

    protected override object FillListAsyncParameter()
    {
      return textBoxFind.Text.Trim();
    }



    #region IProductsToCategoryView Members

    public string CategoryId { get; set; }

    #endregion

    #region IProductsViewBase Members

    public bool IsShoppingCart { get; set; }

    public bool CancellationPending
    {
      get { return FillListAsync_CancellationPending; }
    }

    public void SetProducts(IEnumerable<ProductEx> products)
    {
      string categoria = string.Empty;

      // An empty sequence lists a single no-match row and then the trailing row below.
      if (products.Count() != 0)
      {
        foreach (ProductEx product in products)
        {
          if (FillListAsync_CancellationPending)
            break;

          // A separator is added whenever the name differs from the previous product's, so input
          // ordered A, B, A yields three separators.
          if (categoria != product.Category.Name)
          {
            categoria = product.Category.Name;
            AddSeparator(categoria);
          }

          // Products already in this category cannot be picked again, so they get a non-eligible
          // row with no checkbox.
          if (CategoryId == product.CategoryId)
          {
            AddNoCheckItem(product);
          }
          else
          {
            AddCheckItem(product);
          }
        }
      }
      else
      {
        AddNoCoincidentItem();
      }

      // IndexListItem has been advanced by every row added; past 40 a max-elements row is
      // appended, otherwise an empty row.
      if (IndexListItem > 40)
      {
        AddMaxElementsItem();
      }
      else
      {
        AddEmptyItem();
      }
      
    }

    private void AddNoCheckItem(ProductEx prod)
    {
      AddItemToList(new ManilaPanelItemCustom
                      {
                        MainText = prod.Name,

                        SecondaryText = string.Format(TextUI.AssignedTo, prod.Category.Name),

                        //seteo la posición
                        YIndex = IndexListItem++,

                        //seteo la imagen del Item
                        Image = ButtonImages.button_package_download,

                        //inevierto el color
                        InvertColor = true,

                        Eligible=false
                      }
        );

    }
    
    private void AddNoCoincidentItem()
    {
      AddItemToList(new ManilaPanelItemCustom
      {
        MainText = TextUI.ThereIsNoCoincident,

        SecondaryText = TextUI.ModifySearch,

        //seteo la posición
        YIndex = IndexListItem++,

        Eligible=false
      });

      // Invoke runs the menu change on the UI thread, as the list may be filled from the
      // background worker; with no match there is nothing to add.
      Invoke(new Action(() => menuItemAdd.Enabled=false));
    }

    private void AddCheckItem(ProductEx prod)
    {
      ManilaPanelItemCheckBoxCustom vItem;
      vItem = new ManilaPanelItemCheckBoxCustom
      {
        MainText = prod.Name,

        SecondaryText = string.Format(TextUI.AssignedTo, prod.Category.Name),

        Id = prod.Id,

        //seteo la posición
        YIndex = IndexListItem++,

        //seteo la imagen del Item
        Image = ButtonImages.button_package_download
      };
      // Each checkbox row reports ticks so Add can be enabled or disabled.
      vItem.StatusChanged += listItemCheckBox_StatusChanged;

      AddItemToList(vItem);

    }

    #endregion

    #region IView<ProductsToCategoryPresenter> Members

    public ProductsToCategoryPresenter Presenter { get; set; }

    #endregion

    #region IIsMarketsView Members

    public string MarketId { get; set; }


    protected override void Form_Activated(object sender, EventArgs e)
    {
      Cursor.Current=Cursors.WaitCursor;
      Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
      // Add starts disabled, and the search box is hidden and cleared, so this fill runs with
      // empty search text.
      menuItemAdd.Enabled = false;
      textBoxFind.Visible = false;
      textBoxFind.Text = string.Empty;
      FillListAsync();
      inputPanel.Enabled = false;

      Cursor.Current=Cursors.Default;
    }
    #endregion

    /// <summary>
    /// Rescans every row and enables Add as soon as one ticked checkbox row is found; unticking the
    /// last one disables it again.
    /// </summary>
    void listItemCheckBox_StatusChanged(Object Sender, bool Checked)
    {
      bool bAddEnabled = false;
      ManilaPanelItemCheckBoxCustom vItem;

      for (int vPos = 0; vPos < kListControl.Count; vPos++)
      {
        vItem = kListControl[vPos] as ManilaPanelItemCheckBoxCustom;
        if (vItem != null && vItem.Checked)
        {
          bAddEnabled = true;
          break;
        }

      }
      menuItemAdd.Enabled = bAddEnabled;

    }

    protected override void menuItemAdd_Click(object sender, EventArgs e)
    {
      ManilaPanelItemCheckBoxCustom vItem;
      List<string> productsId=new List<string>();

      // Only ticked checkbox rows contribute ids, in list order; fixed rows have no checkbox and
      // are skipped.
      for (int vPos = 0; vPos < kListControl.Count; vPos++)
      {

        vItem = kListControl[vPos] as ManilaPanelItemCheckBoxCustom;
        if (vItem != null && vItem.Checked)
          productsId.Add(vItem.Id);

      }

      Cursor.Current = Cursors.WaitCursor;
      Presenter.AddProductsToCategory(productsId);
      Cursor.Current = Cursors.Default;
    }

    protected override void menuItemCancel_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Presenter.BackView();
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
