/*
 * Lets logic code poll whether the user asked to cancel.
 */
namespace CarroDeLaCompra.Presenters
{
    public interface ICancelationPresenter
    {
        bool CancellationPending { get; }
    }
}
