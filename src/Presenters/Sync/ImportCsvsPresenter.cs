/*
 * Lists candidate import files and opens the import screen for the one chosen. CsvFiles gathers
 * *.txt files from the user's Documents folder and from its MiCarritoSync subfolder, skipping
 * either folder if it is absent, and hands the combined list to the view.
 */
namespace CarroDeLaCompra.Presenters.Sync
{
    using System;
    using System.Collections.Generic;
    using CarroDeLaCompra.Views.Sync;
    using System.IO;

    public class ImportCsvsPresenter : PresenterBase
    {
        private IImportCsvsView view;

        public ImportCsvsPresenter(IImportCsvsView view)
        {
            this.view = view;
        }

        public void CsvFiles()
        {
            var parth= Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            var parthMiCarrito = Path.Combine(parth, "MiCarritoSync");

            var filesTxt = new List<string>();
            if (Directory.Exists(parth))
            {
                // GetFiles with a pattern searches only the top folder, so subfolder files come
                // solely from the second call and are not listed twice.
                filesTxt.AddRange(Directory.GetFiles(parth, "*.txt"));
            }

            if (Directory.Exists(parthMiCarrito))
            {
                filesTxt.AddRange(Directory.GetFiles(parthMiCarrito, "*.txt"));
            }

            view.SetCsvFiles(filesTxt);
        }

        public void ShowImportCsvView(string filePath)
        {
            var view = ApplicationRoot.Container.Resolve<IImportCsvView>();
            view.FilePath = filePath;
            Navigator.Current.Navigate(view);
        }

        public void ShowBack()
        {
            Navigator.Current.GoBack();
        }
    }
}
