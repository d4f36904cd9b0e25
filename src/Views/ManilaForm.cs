/*
 * Base form with a bold header and a small icon; subclasses override Form_Activated, and closing
 * any such form shows a wait cursor while Presenters.PresenterBase.Exit runs.
 */
using System;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using System.Drawing;
using System.ComponentModel;
using Ionic.Zip;

using CarroDeLaCompra.Views.Resources;

namespace CarroDeLaCompra.Views
{
    public partial class ManilaForm : Form
    {
        public ManilaForm()
        {
            InitializeComponent();
            this.manilaHeader.FontStyle = FontStyle.Bold;
        }

        protected virtual void Form_Activated(object sender, EventArgs e)
        {
        }

        private void Form_Closing(object sender, CancelEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenters.PresenterBase.Exit();
            Cursor.Current = Cursors.Default;
        }

    }
}
