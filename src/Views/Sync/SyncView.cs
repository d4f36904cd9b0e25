/*
 * Offers import and export of the application's data: a file restore, a text-file import, a file
 * backup export and one send entry per email account. AddHeaderList builds the fixed import and
 * export items. The background fill asks the presenter for the email accounts, which
 * SetEmailCounts appends as rows. The import items open their own import views. Clicks that reach
 * listItem_OnClick navigate back first and then export using the item's Id, where an empty Id
 * means the file backup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Sync;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Views.Common;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Logic;
using MichyPrima.ManilaDotNetSDK.ApplicationBlocks.DataAccessLayer.Query;
using CarroDeLaCompra.Views.Resources.TextUI;
using System.Collections;

namespace CarroDeLaCompra.Views.Sync
{
    public class SyncView : ManilaBackForm, ISyncView
    {
         #region Constructor

        public SyncView()
        {
            Text = TextUI.ShoppingList;

            manilaHeader.Text = TextUI.ImportOrExport;
            pictureBox.Image = CarroDeLaCompra.Views.Resources.HeaderImages.header_page_process;
        }

        #endregion

        #region ISyncView Members

        public SyncPresenter Presenter
        {
            get;
            set;
        }

        public void SetEmailCounts(IEnumerable<String> counts)
        {
        
            // Each account string serves as both the row text and the Id, so the value later
            // passed to ExportData is the account itself.
            foreach (String email in counts)
            {
                ManilaPanelItemCustom listItem = new ManilaPanelItemCustom();

                listItem.MainText = email;
                listItem.SecondaryText = TextUI.SendFromThisAccount;
                listItem.Id =  email;
                listItem.YIndex = IndexListItem++;
                listItem.Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_mail_send;
                AddItemToList(listItem);
            }

            AddEmptyItem();
        }

        protected override void AddHeaderList()
        {
            base.AddHeaderList();
           
            // Items are numbered in insertion order through IndexListItem, after any items added
            // by the base header.
            kListControl.AddItem(new ManilaPanelSeparatorItem() { Text = TextUI.Import, YIndex = IndexListItem++ });
            // The restore item uses the listItemMarket mode, which matches the
            // listItemMarket_OnClick handler below that opens the sync import view.
            kListControl.AddItem(
                new ManilaPanelItemCustom() 
                { 
                    YIndex = IndexListItem++, 
                    MainText = TextUI.File,
                    SecondaryText = TextUI.RestoreBackupOfTheData,
                    Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_save_out,
                    Id = "sync",
                    Mode = ManilaItemMode.listItemMarket
                });
            // The text-file import uses the listItemRecipe mode, which matches
            // listItemRecipe_OnClick below.
            kListControl.AddItem(
                new ManilaPanelItemCustom() 
                { 
                    YIndex = IndexListItem++, 
                    MainText = TextUI.TxtFile,
                    SecondaryText = TextUI.ImportTextFile,
                    Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_txt_out,
                    Id = "csv",
                    Mode = ManilaItemMode.listItemRecipe
                });

            kListControl.AddItem(new ManilaPanelSeparatorItem() { Text = TextUI.Export, YIndex = IndexListItem++ });
            // This item has no Mode and an empty Id. The empty Id is what listItem_OnClick checks
            // before showing the backup-finished message.
            kListControl.AddItem(
                new ManilaPanelItemCustom() 
                { 
                    YIndex = IndexListItem++, 
                    MainText = TextUI.File,
                    SecondaryText = TextUI.CreateBackupOfTheData,
                    Image = CarroDeLaCompra.Views.Resources.ButtonImages.button_save_in,
                    Id = String.Empty
                });
        }


        #endregion



        #region Form Events

        protected override void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            Presenter.EmailAccounts();
        }

        #endregion


        #region Item Events

        protected override void listItemMarket_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current =  Cursors.WaitCursor;

            //Sync
            this.Presenter.ShowImportSyncView();

            Cursor.Current = Cursors.Default;
        }

        protected override void listItemRecipe_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.Presenter.ShowImportCsvView();

            Cursor.Current = Cursors.Default;

            // The explanatory message appears only after ShowImportCsvView has returned.
            ManilaMessageBoxHelper.MessageBoxShow(TextUI.TxtFile, TextUI.ImportTxtFileQuestion, TextUI.Accept);
        }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            // Navigation back happens first, through the same path as the Back menu, and only then
            // does the export run.
            this.menuItemBack_Click(this, new EventArgs());

            Cursor.Current = Cursors.WaitCursor;

            // Passes the clicked item's Id: the account for an email row, or empty for the backup
            // item.
            Presenter.ExportData(panelItem.Id);

            Cursor.Current = Cursors.Default;

            // Only the file backup shows this completion message; email exports show nothing here.
            if (String.IsNullOrEmpty(panelItem.Id))
            {
                ManilaMessageBoxHelper.MessageBoxShow(TextUI.SynchronizeEnd, TextUI.SynchronizeEndQuestion, TextUI.Accept);   
            }
        }

        
        #endregion

        #region Menu Events

        protected override void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.BackView();
            Cursor.Current = Cursors.Default;
        }

        #endregion

    }
}
