/*
 * Shows last-week and last-month quantities with the product's long unit name. A tap on the
 * control raises InputPanelChange with IsEnable = false.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Views.Common
{
    public partial class StatisticsUserControl : UserControl
    {
        public StatisticsUserControl()
        {
            InitializeComponent();
            labelLastWeek.Font = labelLastWeekQuantity.Font = labelLastMonth.Font =
                labelLastMonthQuantity.Font = UICommon.RegularFont;
        }
        /// <summary>
        /// Write-only. It needs value.Product to be set, which ProductsLogic.GetTotalStatistic does
        /// before returning.
        /// </summary>
        public TotalStatistic Statistic
        {
            set
            {
                labelLastMonthQuantity.Text = String.Format("{0} {1}", value.LastMonth.ToString(),
                    value.Product.LongStringQuantityUnit());
                labelLastWeekQuantity.Text = String.Format("{0} {1}", value.LastWeek.ToString(),
                                    value.Product.LongStringQuantityUnit());

            }
        }
        public event EventHandler<EnableEventArgs> InputPanelChange;
        /// <summary>
        /// Checked for subscribers before raising, so a tap with no handler attached does nothing.
        /// </summary>
        private void StatisticsUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (InputPanelChange != null)
                InputPanelChange(this, new EnableEventArgs() { IsEnable = false });
        }
    }
}
