/*
 * Previews the products found in one import file, each with a checkbox ticked by default, so the
 * user can import a subset. On activation, the header shows the file name taken from FilePath,
 * Import is disabled and the list refills. The fill calls Presenter.Products, which answers
 * through SetProducts. Import sends the checked Ids to Presenter.ImportProducts, and Cancel
 * returns through BackView.
 */
namespace CarroDeLaCompra.Views.Sync
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CarroDeLaCompra.Entities;
    using CarroDeLaCompra.Presenters.Sync;
    using CarroDeLaCompra.Views.Categories;
    using CarroDeLaCompra.Views.Common;
    using CarroDeLaCompra.Views.Resources.TextUI;
    using System.IO;

    public class ImportCsvView : DeleteForm, IImportCsvView, IView<ImportCsvPresenter>, IView
    {
        public ImportCsvView()
        {
            this.Text = TextUI.ShoppingList;
            menuItemOk.Text = TextUI.Import;
            pictureBox.Image = CarroDeLaCompra.Views.Resources.HeaderImages.header_page_process;
        }

        protected override void Form_Activated(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // FileInfo is used only to split off the file name, so FilePath must be set before
            // activation, because a null path makes FileInfo throw.
            this.manilaHeader.Text = new System.IO.FileInfo(this.FilePath).Name;
            this.menuItemOk.Enabled = false;

            FillListAsync();

            Cursor.Current = Cursors.Default;
        }

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            Presenter.Products();
        }

        #region IImportCsvView
        public string FilePath { get; set; }

        public void SetProducts(IEnumerable<CarroDeLaCompra.Entities.Product> importProducts)
        {
            string categoryId = string.Empty;

            foreach (var product in importProducts)
            {
                // A separator is added each time CategoryId changes and is labelled with that id,
                // so products need to arrive grouped by category.
                if (categoryId != product.CategoryId)
                {
                    categoryId = product.CategoryId;
                    AddSeparator(categoryId);
                }

                var itemProduct = new ManilaPanelItemCheckBoxCustom()
                {
                    MainText = product.Name,
                    SecondaryText = TextUI.ImportProduct,
                    Id = product.Id,
                    YIndex = IndexListItem++,
                    Image = Resources.ButtonImages.button_package_download,
                    Checked = true
                };

                AddItemToList(itemProduct);

                // Only the first product triggers the Invoke; later products find Import already
                // enabled, so the UI thread is not called again.
                if (!menuItemOk.Enabled)
                {
                    Invoke((Action)(() => menuItemOk.Enabled = true));
                }
            }

            // This runs whether or not any product was listed; for a file with no products, Import
            // stays disabled.
            AddEmptyItem();
        }
        #endregion

        #region IView
        public ImportCsvPresenter Presenter { get; set; }
        #endregion


        /// <summary>
        /// Gathers the Ids of ticked checkbox items in list order; if every box is unticked,
        /// ImportProducts still receives an empty list.
        /// </summary>
        protected override void menuItemOk_Click(object sender, System.EventArgs e)
        {
            var productIds = new List<string>();

            for (int i = 0; i < kListControl.Count; i++)
            {
                var item = kListControl[i] as ManilaPanelItemCheckBoxCustom;
                if (item != null && item.Checked)
                {
                    productIds.Add(item.Id);
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            Presenter.ImportProducts(productIds);
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemCancel_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        void IView.Hide()
        {
            base.Hide();
        }

        void IView.Show()
        {
            base.Show();
        }
    }
}
