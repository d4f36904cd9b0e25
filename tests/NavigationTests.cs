/*
 * Tests of Navigator history using a stub view that only records whether it is shown. The tests
 * check which view is visible after a sequence of Navigate, NavigateWithoutHistory and GoBack
 * calls.
 */
using CarroDeLaCompra.Views;
using Xunit;

namespace CarroDeLaCompra.Tests
{
    public class NavigationTests
    {
        /// <summary>
        /// Show and Hide only flip Visible, so each assertion reads which view the navigator last
        /// showed or hid.
        /// </summary>
        private class View : IView
        {
            public bool Visible;
            public void Show() { Visible = true; }
            public void Hide() { Visible = false; }
        }

        [Fact]
        public void BackSkipsTheViewThatWasReplacedAndStopsAtTheFirst()
        {
            var navigator = new Navigator();
            View first = new View(), form = new View(), result = new View();
            navigator.Navigate(first);
            navigator.Navigate(form);
            // NavigateWithoutHistory hides the form and puts the result in its place, so the form
            // can no longer be reached by going back.
            navigator.NavigateWithoutHistory(result);
            Assert.True(result.Visible);
            Assert.False(form.Visible);

            // Going back from the result skips the replaced form and lands on the first view.
            navigator.GoBack();
            Assert.True(first.Visible);
            Assert.False(result.Visible);

            // A second GoBack at the first view leaves it shown; there is nothing earlier to
            // return to.
            navigator.GoBack();
            Assert.True(first.Visible);
        }

        [Fact]
        public void NavigatingAgainToAViewKeepsTheHistoryWhole()
        {
            var navigator = new Navigator();
            View list = new View(), categories = new View(), products = new View();
            navigator.Navigate(list);
            navigator.Navigate(categories);
            // The second Navigate to categories does not change what the two GoBack calls below
            // reach.
            navigator.Navigate(categories);
            navigator.Navigate(products);
            // Navigating back to list does not cut the history; GoBack goes to products and then
            // to categories.
            navigator.Navigate(list);

            navigator.GoBack();
            Assert.True(products.Visible);
            navigator.GoBack();
            Assert.True(categories.Visible);
            Assert.False(list.Visible);
        }
    }
}
