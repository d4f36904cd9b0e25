/*
 * Gives views a settable IsShoppingCart flag, which presenters copy onto each view they open.
 */
namespace CarroDeLaCompra.Views
{
    public interface IIsShoppingCartView
    {
        bool IsShoppingCart { get; set; }
    }
}
