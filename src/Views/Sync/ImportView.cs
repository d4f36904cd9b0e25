/*
 * Lists backup files to import from. The background work asks the presenter for files, and
 * SetSyncFiles turns the paths into rows. Tapping a row imports that file and then moves to the
 * products-to-buy view; Back returns through the presenter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using CarroDeLaCompra.Presenters.Sync;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Resources;
using System.IO;
using RTB = CarroDeLaCompra.Views.Resources.TextUI.TextUI;

namespace CarroDeLaCompra.Views.Sync
{
    public class ImportView : ManilaBackForm, IImportView
    {
        public ImportView()
        {
            Text = RTB.ShoppingList;
            manilaHeader.Text = RTB.ChooseBackupFile;

            pictureBox.Image = HeaderImages.header_page_process;
        }

        public ImportPresenter Presenter { get; set; }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The import comes first, so the next view is reached only after ImportData returns;
            // both calls run under the wait cursor.
            Presenter.ImportData(panelItem.Id);
            Presenter.ShowProductTuBuyView();
            Cursor.Current = Cursors.Default;
        }

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            Presenter.SyncFiles();
        }

        protected override void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.ShowBack();
            Cursor.Current = Cursors.Default;
        }

        public void SetSyncFiles(IEnumerable<string> syncFiles)
        {
            // Each row shows only the file name from FileInfo.Name but keeps the full path in Id,
            // which listItem_OnClick hands to ImportData. E.g. folder\list.bak is shown as
            // list.bak.
            if (syncFiles.Count() != 0)
            {
                foreach (string syncFile in syncFiles)
                {
                    var item = new ManilaPanelItemCustom
                    {
                        MainText = new FileInfo(syncFile).Name,
                        SecondaryText = RTB.ImportThisFile,
                        YIndex = IndexListItem++,
                        Image = ButtonImages.button_save,
                        Id = syncFile
                    };

                    AddItemToList(item);
                }
            }
            else
            {
                // With no files, a single placeholder row flagged Eligible = false reports that
                // none were found.
                var item = new ManilaPanelItemCustom
                {
                    MainText = RTB.File,
                    SecondaryText = RTB.NoFilesFound,
                    YIndex = IndexListItem++,
                    Eligible = false
                };

                AddItemToList(item);
            }
        }


        /// <summary>
        /// Explicit IView members forward to the form's Hide and Show.
        /// </summary>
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
