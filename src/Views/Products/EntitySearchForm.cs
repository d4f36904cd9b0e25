/*
 * Base list form with an on-demand search box. Tapping the find image or the header clears, shows
 * and focuses the box, and that focus switches the soft input panel on. Losing focus, or tapping
 * the list or the form, switches it off. Edits refill the list only when the text differs from
 * lastSearch.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Presenters;
using CarroDeLaCompra.Views.Resources;

namespace CarroDeLaCompra.Views.Products
{
    public partial class EntitySearchForm : ManilaListForm
    {

        #region Constructor
        public EntitySearchForm()
        {
            InitializeComponent();

            pictureBoxFind.Image = CommonImages.find_button;

            lastSearch = string.Empty;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empty so subclasses override only the menu items they use; InitializeComponent wires
        /// both items to these handlers.
        /// </summary>
        protected virtual void menuItemAdd_Click(object sender, EventArgs e)
        {
        }
        protected virtual void menuItemCancel_Click(object sender, EventArgs e)
        {
        }


        private void hideInputPanel_MouseDown(object sender, MouseEventArgs e)
        {
            inputPanel.Enabled = false;
        }
        private void pictureBoxFind_Click(object sender, EventArgs e)
        {
            textBoxFind.Text = string.Empty;
            textBoxFind.Visible = true;
            textBoxFind.Focus();
        }
        private void textBoxFind_GotFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = true;
        }
        protected virtual void textBoxFind_TextChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Skips redundant fills. E.g. with lastSearch "mil", tapping find clears the text,
            // which now differs, so the list refills for an empty search.
            if (lastSearch != textBoxFind.Text)
            {
                lastSearch = textBoxFind.Text;
                FillListAsync();
            }

            Cursor.Current = Cursors.Default;
        }
        private void textBoxFind_LostFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = false;
        }
        #endregion

    }
}
