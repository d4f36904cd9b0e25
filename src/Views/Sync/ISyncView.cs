/*
 * Contract for a screen paired with SyncPresenter whose only declared member receives email counts
 * as a sequence of strings.
 */
using System.Collections.Generic;

using CarroDeLaCompra.Presenters.Sync;

namespace CarroDeLaCompra.Views.Sync
{
    /// <summary>
    /// View for the SyncPresenter
    /// </summary>
    public interface ISyncView :
        IView<SyncPresenter>
    {
        #region Methods

        void SetEmailCounts(IEnumerable<string> mailCounts);

        #endregion
    }
}
