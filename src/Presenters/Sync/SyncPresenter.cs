/*
 * Exports every XML data file as one zip archive into a sync folder under My Documents. When an
 * account is given, it opens the mail compose form with the archive attached. The account list
 * comes from the Outlook session, and the remaining methods only navigate.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.WindowsMobile.PocketOutlook;
using CarroDeLaCompra.Repositories;
using CarroDeLaCompra.Entities;
using Ionic.Zip;
using CarroDeLaCompra.Views.Sync;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Presenters.Sync
{
    public class SyncPresenter : PresenterBase
    {
        private ISyncView view;
        public SyncPresenter(ISyncView view)
        {
            this.view = view;
        }

        public void ExportData(String account)
        {
            // The sync folder in My Documents, where the import screens look for backups.
            String syncDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "MiCarritoSync");
            if (!Directory.Exists(syncDirectory))
                Directory.CreateDirectory(syncDirectory);

            // The name holds today's date as year, month and day digits, so there is one file name
            // per day.
            String filePath = Path.Combine(syncDirectory,
                String.Format("MiCarritoSync_{0}.lts", DateTime.Today.ToString("yyyyMMdd")));

            using (ZipFile zipFile = new ZipFile())
            {
                String[] files = Directory.GetFiles(MemoryRepositoryBase<Recipe>.CurrentDataDirectory, "*.xml");
                // An empty directory path in the archive puts every XML file at the archive root.
                zipFile.AddFiles(files, "");
                zipFile.Comment = "MiCarrito Sync Data created at " + System.DateTime.Now.ToString("G");
                zipFile.Save(filePath);

            }

            // A null or empty account skips the mail step, leaving only the archive on the device.
            if (!String.IsNullOrEmpty(account))
                MessagingApplication.DisplayComposeForm(
                    account,
                    "",
                    "MiCarrito Sync",
                    String.Format(TextUI.SyncMessageBody, DateTime.Now.ToString("G")),
                    new String[] { filePath });
        }

        /// <summary>
        /// Passes the name of each Outlook email account on the device to the view.
        /// </summary>
        public void EmailAccounts()
        {
            List<String> accounts = new List<string>();
            OutlookSession outlookSession = new OutlookSession();
            foreach (EmailAccount emailAccount in outlookSession.EmailAccounts)
                accounts.Add(emailAccount.Name);
            view.SetEmailCounts(accounts);
        }

        public void BackView()
        {
            Navigator.Current.GoBack();
        }

        public void ShowImportCsvView()
        {
            Navigator.Current.Navigate<IImportCsvsView>();
        }

        public void ShowImportSyncView()
        {
            Navigator.Current.Navigate<IImportView>();
        }
    }
}
