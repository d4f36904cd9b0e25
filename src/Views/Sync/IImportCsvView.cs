/*
 * Contract for a screen paired with ImportCsvPresenter: it holds a readable, writable file path
 * and receives the products to show.
 */
using System.Collections.Generic;

using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Presenters.Sync;

namespace CarroDeLaCompra.Views.Sync
{
    /// <summary>
    /// ImportCsvView interface
    /// </summary>
    public interface IImportCsvView :
        IView<ImportCsvPresenter>
    {
        void SetProducts(IEnumerable<Product> importProducts);

        string FilePath { get; set; }
    }
}
