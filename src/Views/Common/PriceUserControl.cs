/*
 * Control for entering a quantity and unit price that shows their product as a currency total,
 * refreshed whenever either box's text changes. Focus on either box raises InputPanelChange and
 * toggles an optional NumericKeyboardSIP: with one assigned the event asks to disable the input
 * panel and shows that keyboard, without one it asks to enable it. Losing focus, or a press on the
 * control background, asks to disable it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CarroDeLaCompra.Views.Common
{
    public partial class PriceUserControl : UserControl
    {
        public event EventHandler<EnableEventArgs> InputPanelChange;

        public PriceUserControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the labels and boxes styled here, so
            // these fonts and the currency symbol replace the designer's resource values.
            CustomInitializeComponent();
        }

        void CustomInitializeComponent()
        {
            labelQuantity.Font = labelPrice.Font = labelUnit.Font = labelPriceTotal.Font = textBoxQuantity.Font = textBoxPrice.Font = UICommon.RegularFont;
            labelPriceTotalCurrency.Font = UICommon.BiggerFont;
            labelCurrency.Text = RegionInfo.CurrentRegion.CurrencySymbol;	
        }

        void textBoxNumeric_GotFocus(object sender, EventArgs e)
        {
            bool isPanel = NumericKeyboardSIP != null;
            ChangeInputPanel(!isPanel);
            if (isPanel)
                NumericKeyboardSIP.Visible = true;
        }

        void textBoxNumeric_LostFocus(object sender, EventArgs e)
        {
            ChangeInputPanel(false);
            if (NumericKeyboardSIP != null)
                NumericKeyboardSIP.Visible = false;
        }

        void ChangeInputPanel(bool isEnable)
        {
            if (InputPanelChange != null)
                InputPanelChange(this, new EnableEventArgs() { IsEnable = isEnable });
        }

        void textBoxNumeric_TextChanged(object sender, EventArgs e)
        {
            SetTotalPrice();
        }

        void SetTotalPrice()
        {
            // The "c" format uses the current culture; e.g. quantity 3 and price 1.5 give 4.5
            // shown with that culture's currency symbol and decimals.
            labelPriceTotalCurrency.Text = (textBoxQuantity.Value * textBoxPrice.Value).ToString("c");
        }

        private void ProductToBuyView_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBoxPrice.Focused || textBoxQuantity.Focused) 
            {
                if (e.KeyCode == Keys.Enter)
                    e.Handled = true;
            }
        }

        public double Quantity
        {
            get
            {
                return textBoxQuantity.Value;
            }
            set
            {
                // Writing the text raises TextChanged when it differs, which recomputes the total.
                textBoxQuantity.Text = value.ToString();
            }
        }

        public double Price
        {
            get
            {
                return textBoxPrice.Value;
            }
            set
            {
                textBoxPrice.Text = value.ToString();
            }
        }

        public string UnitLabelText
        {
            get
            {
                return labelUnit.Text;
            }
            set
            {
                labelUnit.Text = value;
            }
        }

        private void PriceUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            ChangeInputPanel(false);
        }

        public NumericKeyboardSIP NumericKeyboardSIP { get; set; }

        public Color MarketColor
        {
            get
            {
                return panelMarket.BackColor;
            }
            set
            {
                panelMarket.BackColor = value;
            }
        }

    }
}
