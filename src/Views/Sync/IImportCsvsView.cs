/*
 * Contract for a screen paired with ImportCsvsPresenter that receives a sequence of strings naming
 * CSV files.
 */
using System.Collections.Generic;

using CarroDeLaCompra.Presenters.Sync;

namespace CarroDeLaCompra.Views.Sync
{
    /// <summary>
    /// ImportCsvsView interface
    /// </summary>
    public interface IImportCsvsView :
        IView<ImportCsvsPresenter>
    {
        void SetCsvFiles(IEnumerable<string> csvsFiles);
    }
}
