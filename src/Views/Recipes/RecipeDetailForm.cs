/*
 * Form base that pairs a price control and a note control with two keyboards, the numeric SIP and
 * the system input panel. Controls open or close the input panel through InputPanelChange, the
 * numeric keyboard is hidden whenever the input panel opens, and a tap on the form or either
 * control hides both.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources.TextUI;
using Microsoft.WindowsCE.Forms;

namespace CarroDeLaCompra.Views.Recipes
{
  public partial class RecipeDetailForm : EntityBaseForm
  {
    public RecipeDetailForm()
    {
      InitializeComponent();
      // Runs after InitializeComponent because it wires up the controls and inputPanel created
      // there.
      CustomInitializeComponent();
    }

    private void CustomInitializeComponent()
    {
      Text = TextUI.ShoppingList;

      //paso a los control del common el NumericKeyBorad y el InputPanel 
      priceUserControl.NumericKeyboardSIP = numericKeyboardSIP;
      priceUserControl.InputPanelChange += CommonControl_InputPanelChange;

      noteUserControl.InputPanelHeight = inputPanel.Bounds.Height;
      noteUserControl.InputPanelChange += CommonControl_InputPanelChange;

    }

    void CommonControl_InputPanelChange(object sender, EnableEventArgs e)
    {
      inputPanel.Enabled = e.IsEnable;
    }

    void hideInputPanel_MouseDown(object sender, MouseEventArgs e)
    {
      //oculto el teclado 
      inputPanel.Enabled = false;
      numericKeyboardSIP.Visible = false;
    }
    
    private void inputPanel_EnabledChanged(object sender, EventArgs e)
    {
      if (numericKeyboardSIP.Visible && inputPanel.Enabled)
      {
        numericKeyboardSIP.Visible = false;
      }

      noteUserControl.InputPanelEnable = inputPanel.Enabled;
    }

  }
}
