using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Markets;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Markets;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Products
{
  /// <summary>
  /// Lists markets so the user can pick the one where they pay.
  /// </summary>
  public class MarketsToPayView : MarketsToForm<MarketsToPayPresenter, IMarketsToPayView>, IMarketsToPayView
  {
    #region MarketsToForm<MarketsToPayPresenter> Members

    /// <summary>
    /// The markets separator goes after the base header items and takes the next index.
    /// </summary>
    protected override void AddHeaderList()
    {
      base.AddHeaderList();

      kListControl.AddItem(new ManilaPanelItemSeparator
      {
        Text = TextUI.Markets,
        YIndex = IndexListItem++
      });
    }

    public void SetMarkets(IEnumerable<MarketEx> markets)
    {
      bool isActualMarket;
      ManilaPanelItemCustom vItem;

      // Each market gets the next list index, so order follows the sequence given.
      foreach (MarketEx market in markets)
      {
        // A cancelled fill adds no more rows; the next fill starts the list again.
        if (FillListAsync_CancellationPending)
          break;

        // The current market is marked by comparing its id with the application's current market.
        isActualMarket = market.Id == ApplicationRoot.ActualMarket.Id;

        vItem = new ManilaPanelItemCustom
        {
          //seleciono el texto principal 
          MainText = market.Name,

          //seleciono el texto secundario
          SecondaryText = (isActualMarket) ? TextUI.ModifyMarket : TextUI.SelectMarket,

          //si es el mercado en el que estoy invierto los colorea
          InvertColor = isActualMarket,

          //guardo el id del mercado en la propiedad Id
          Id = market.Id,

          //seteo la imagen del ítem
          Image = (isActualMarket)
                    ? ButtonImages.Button_shopping_cart_accept
                    : ButtonImages.Button_shopping_cart,

          BackColor = market.Color,

          YIndex = IndexListItem++,
          LeftText = string.Format(TextUI.NumProducts, market.Count),
          Mode = (isActualMarket) ? ManilaItemMode.TwoTextsNoCheck : ManilaItemMode.TwoTexts
        };

        AddItemToList(vItem);
      }
    }

    #endregion

    #region IIsShoppingCartView Members

    public bool IsShoppingCart { get; set; }

    #endregion
    
    protected override void Form_Activated(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
      // The list reloads on every activation so counts and the current market stay current.
      FillListAsync();

      Cursor.Current = Cursors.Default;
    }
  }
}
