using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views.Markets;

namespace CarroDeLaCompra.Presenters.Markets
{
    /// <summary>
    /// Presentador para añadir mercados.
    /// </summary>
    public class AddMarketPresenter
    {
        /// <summary>
        /// Lógica de mercados.
        /// </summary>
        private IMarketsLogic logic;

        /// <summary>
        /// Vista actual.
        /// </summary>
        private IAddMarketView view;

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        /// <param name="logic">Lógica</param>
        /// <param name="view">Vista</param>
        public AddMarketPresenter(IMarketsLogic logic, IAddMarketView view)
        {
            this.logic = logic;
            this.view = view;
        }

        /// <summary>
        /// Añade un mercado con nombre
        /// </summary>
        /// <param name="marketName">Nombre del mercado.</param>
        public void Create(string marketName)
        {
            // The view's ProductId goes to Create as well; it is null when the view was opened
            // from the plain markets panel.
            logic.Create(marketName, view.ProductId);
            // The view closes only after Create returns; if Create throws, no navigation happens.
            Navigator.Current.GoBack();
        }

        /// <summary>
        /// Volver atrás.
        /// </summary>
        public void Cancel()
        {
            Navigator.Current.GoBack();
        }
    }
}
