/*
 * Lists the text files offered for import and opens the import screen for the one the user picks.
 * FilListAsyncDoWork calls Presenter.CsvFiles, and SetCsvFiles adds one row for each path it
 * receives. The Back menu goes to the presenter's ShowBack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using CarroDeLaCompra.Presenters.Sync;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Resources;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Sync
{
    public class ImportCsvsView : ManilaBackForm, IImportCsvsView
    {
        public ImportCsvsView()
        {
            Text = TextUI.ShoppingCart;
            manilaHeader.Text = TextUI.ChooseTxtFile;
            pictureBox.Image = HeaderImages.header_page_process;
        }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The Id passed on is the full file path stored on the row, not the file name shown on
            // screen.
            Presenter.ShowImportCsvView(panelItem.Id);
            Cursor.Current = Cursors.Default;
        }

        protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Presenter.CsvFiles();
        }

        public void SetCsvFiles(IEnumerable<string> csvsFiles)
        {
            // An empty sequence produces a single non-eligible placeholder row saying that no
            // files were found, so the list always has at least one row.
            if (csvsFiles.Count() != 0)
            {
                foreach (var csvFile in csvsFiles)
                {
                    // Only the file name is shown while Id keeps the full path; for example, a
                    // path ending in \Import\list.txt displays list.txt.
                    AddItemToList(new ManilaPanelItemCustom
                                      {
                                          MainText = (new FileInfo(csvFile)).Name,                                       
                                          SecondaryText = TextUI.ImportThisFile,
                                          YIndex = IndexListItem++,
                                          Image = ButtonImages.button_txtFile,
                                          Id = csvFile
                                      });
                }
            }
            else
            {
                AddItemToList(new ManilaPanelItemCustom
                {
                    MainText = TextUI.TxtFile,
                    SecondaryText = TextUI.NoFilesFound,
                    YIndex = IndexListItem++,
                    Eligible = false
                });
            }
        }

        public ImportCsvsPresenter Presenter
        {
            get;
            set;
        }

        protected override void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowBack();
            Cursor.Current = Cursors.Default;
        }



        #region IView members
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
