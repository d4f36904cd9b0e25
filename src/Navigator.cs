using CarroDeLaCompra.Views;

namespace CarroDeLaCompra
{
    /// <summary>
    /// Moves between the views: shows the one navigated to, hides the one that was on screen and
    /// keeps the history that going back follows.
    /// </summary>
    public class Navigator
    {
        private static readonly Navigator current = new Navigator();

        private readonly NavigationHistory history = new NavigationHistory();

        /// <summary>
        /// The one navigator.
        /// </summary>
        public static Navigator Current
        {
            get { return current; }
        }

        public void Navigate<TView>() where TView : IView
        {
            Navigate(ApplicationRoot.Container.Resolve<TView>());
        }

        public void Navigate(IView view)
        {
            IView previous = history.GetCurrent();
            history.Add(view);
            Show(view, previous);
        }

        /// <summary>
        /// The view takes the current one's place in the history, so going back skips the view it
        /// replaced.
        /// </summary>
        public void NavigateWithoutHistory(IView view)
        {
            IView previous = history.GetCurrent();
            history.Replace(view);
            Show(view, previous);
        }

        /// <summary>
        /// One step back; at the first view nothing happens.
        /// </summary>
        public void GoBack()
        {
            IView previous = history.GetCurrent();
            if (previous == null)
                return;
            history.GoBack();
            Show(history.GetCurrent(), previous);
        }

        private static void Show(IView view, IView previous)
        {
            if (view == previous)
                return;
            view.Show();
            if (previous != null)
                previous.Hide();
        }
    }
}
