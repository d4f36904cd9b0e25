/*
 * Contract for a screen paired with ImportPresenter that receives a sequence of strings naming
 * sync files.
 */
using System.Collections.Generic;

using CarroDeLaCompra.Presenters.Sync;

namespace CarroDeLaCompra.Views.Sync
{
    /// <summary>
    /// ImportView interface
    /// </summary>
    public interface IImportView :
        IView<ImportPresenter>
    {
        void SetSyncFiles(IEnumerable<string> syncFiles);
    }
}
