using CarroDeLaCompra.Logic;
using CarroDeLaCompra.Views;
using CarroDeLaCompra.Views.Markets;

namespace CarroDeLaCompra.Presenters.Markets
{
    /// <summary>
    /// Base para los presentadores de mercados que hacen uso del panel de mercados (el izquierdo).
    /// </summary>
    /// <typeparam name="TView">Tipo de la vista que hace uso del panel de mercados.</typeparam>
    public abstract class MarketsPresenterBase<TView> : PresenterBase
        where TView : IIsShoppingCartView

    {
        /// <summary>
        /// Vista actual.
        /// </summary>
        protected IIsShoppingCartView view { get; set; }
        
        /// <summary>
        /// Lógica actual.
        /// </summary>
        protected IMarketsLogic logic { get; set; }


        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        /// <param name="view">Vista que hace uso del panel de mercados.</param>
        /// <param name="logic">Lógica que hace uso del panel de mercados.</param>
        protected MarketsPresenterBase(IIsShoppingCartView view, IMarketsLogic logic)
        {
            this.logic = logic;
            this.view = view;
        }

        /// <summary>
        /// Obtiene los mercados, usado al inicializar el panel de mercados.
        /// </summary>
        public abstract void Markets();

        /// <summary>
        /// Seleccionar mercado.
        /// </summary>
        /// <param name="marketId">Identificador del mercado que se ha seleccionado. NULL = Todos los mercados.</param>
        public virtual void SelectMarket(string marketId)
        {
            // A null id means all markets; ActualMarket is left as it was, so it keeps the last
            // market picked.
            ApplicationRoot.AllMarkets = marketId == null;
            if (!ApplicationRoot.AllMarkets)
            {
                // Only a real id is looked up; logic.Get never receives null from this path.
                ApplicationRoot.ActualMarket = logic.Get(marketId);
            }
            // The markets panel closes in both cases once the choice is stored.
            GoBack();
        }

        /// <summary>
        /// Mostrar vista crear mercado.
        /// </summary>
        public virtual void ShowAddMarketView()
        {
            // The local view shadows the field; this.view is the presenter's own view.
            IAddMarketView view = ApplicationRoot.Container.Resolve<IAddMarketView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            // A null ProductId means the new market is created without a product, unlike the
            // product presenter's override.
            view.ProductId = null;
            Navigator.Current.Navigate(view);
        }

        /// <summary>
        /// Muestra vista ordenar mercados.
        /// </summary>
        public void ShowOrderMarketsView()
        {
            IOrderMarketsView view = ApplicationRoot.Container.Resolve<IOrderMarketsView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            Navigator.Current.Navigate(view);
        }

        /// <summary>
        /// Mostrar editar mercado.
        /// </summary>
        public void ShowEditMarketView(string marketId)
        {
            IEditMarketView view = ApplicationRoot.Container.Resolve<IEditMarketView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            view.MarketId = marketId;
            Navigator.Current.Navigate(view);
        }

        /// <summary>
        /// Mostrar borrar mercados.
        /// </summary>
        public virtual void ShowDeleteMarketsView()
        {
            IDeleteMarketsView view = ApplicationRoot.Container.Resolve<IDeleteMarketsView>();
            view.IsShoppingCart = this.view.IsShoppingCart;
            // An empty id is passed here rather than a market id, so no market is named for
            // exclusion.
            view.ExcudeMarketId = string.Empty;
            Navigator.Current.Navigate(view);
        }

        /// <summary>
        /// Volver atras.
        /// </summary>
        public void GoBack()
        {
            Navigator.Current.GoBack();
        }
    }
}
