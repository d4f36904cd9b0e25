/*
 * Defines show and hide for every view, plus a variant exposing a typed, settable presenter.
 */
using CarroDeLaCompra.Presenters;

namespace CarroDeLaCompra.Views
{
    public interface IView
    {
        void Hide();
        void Show();
    }

    public interface IView<TPresenter> : IView
    {
        TPresenter Presenter { get; set; }
    }
}
