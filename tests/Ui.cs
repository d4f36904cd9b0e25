using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CarroDeLaCompra.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with its own message loop, and lets a test act on
    /// them and wait for them.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Where the history of a test begins, as the splash screen begins the program's.
        /// </summary>
        private class Beginning : Views.IView
        {
            public void Show() { }
            public void Hide() { }
        }

        private static Form host;
        private static Exception error;

        static Ui()
        {
            // The thread must not touch this class's fields while this constructor runs.
            var ready = new ManualResetEvent(false);
            Form created = null;
            var thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (sender, e) => { error = e.Exception; };
                created = new Form();
                var handle = created.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            host = created;
        }

        /// <summary>
        /// Empties the data folder, builds a new container over it and hides the forms of earlier
        /// tests.
        /// </summary>
        public static void Reset()
        {
            Repositories.CarroThreads.WaitToEnd();
            if (System.IO.Directory.Exists(Repositories.MemoryRepositoryBase<Entities.Product>.CurrentDataDirectory))
                System.IO.Directory.Delete(Repositories.MemoryRepositoryBase<Entities.Product>.CurrentDataDirectory, true);
            error = null;
            Restart();
        }

        /// <summary>
        /// Starts over on the data that is saved, as a new run of the program does.
        /// </summary>
        public static void Restart()
        {
            Repositories.CarroThreads.WaitToEnd();
            Do(() =>
            {
                // The screens of the run before go, with their history, so none of them comes back.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form != host)
                        form.Dispose();
                var navigator = new Navigator();
                navigator.Navigate(new Beginning());
                typeof(Navigator).GetField("current", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, navigator);
                ApplicationRoot.ActualMarket = null;
                ApplicationRoot.AllMarkets = false;
                typeof(ApplicationRoot).TypeInitializer.Invoke(null, null);
            });
        }

        /// <summary>
        /// A fresh start with the demo data, checked as the splash checks it.
        /// </summary>
        public static void Demo()
        {
            Reset();
            Do(() =>
            {
                Get<Presenters.DemoPresenter>().GenerateData();
                ApplicationRoot.CheckRepositoryIntegrity();
            });
        }

        public static T Get<T>()
        {
            return ApplicationRoot.Container.Resolve<T>();
        }

        public static string ProductsCategory(string productId)
        {
            return Get<Repositories.IProductsRepository>().Get(productId).CategoryId;
        }

        /// <summary>
        /// The form's one control of this type.
        /// </summary>
        public static T Field<T>(Form form) where T : Control
        {
            return Do(() => form.Controls.OfType<T>().Single());
        }

        public static string ProductId(string name)
        {
            return Get<Repositories.IProductsRepository>().GetByName(name).Id;
        }

        /// <summary>
        /// Navigates to the view as its presenters do, after setting it up, and waits for it.
        /// </summary>
        public static Form Open<TView>(Action<TView> setup = null) where TView : Views.IView
        {
            Do(() =>
            {
                TView view = Get<TView>();
                if (setup != null)
                    setup(view);
                Navigator.Current.Navigate(view);
            });
            return Shown<TView>();
        }

        public static T Do<T>(Func<T> action)
        {
            return (T)host.Invoke(action);
        }

        public static void Do(Action action)
        {
            host.Invoke(action);
        }

        /// <summary>
        /// Starts an action that may open a modal message box, without waiting for it.
        /// </summary>
        public static void Start(Action action)
        {
            host.BeginInvoke(action);
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            for (int i = 0; i < 200; i++)
            {
                if (error != null)
                {
                    var thrown = error;
                    error = null;
                    throw new InvalidOperationException("The program failed", thrown);
                }
                if (Do(condition))
                    return;
                Thread.Sleep(50);
            }
            throw new TimeoutException("Waited in vain for " + what);
        }

        /// <summary>
        /// Waits for the open message box that asks this question and presses the button with
        /// this text.
        /// </summary>
        public static void Answer(string question, string button)
        {
            Func<Form> find = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<Label>().Any(l => l.Text == question));
            WaitFor(() => find() != null, "the question " + question);
            Do(() => find().Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// The form shown for a view once its list is filled.
        /// </summary>
        public static Form Shown<TView>()
        {
            var form = (Form)(object)ApplicationRoot.Container.Resolve<TView>();
            // The window manager may hand the activation over more than once; the form counts as
            // shown once it has stayed active for a moment.
            int steady = 0;
            WaitFor(() => (steady = form.Visible && Form.ActiveForm == form ? steady + 1 : 0) >= 6, typeof(TView).Name + " on screen and active");
            return form;
        }

        /// <summary>
        /// Types into the form's text box with this control name, as the keyboard does.
        /// </summary>
        public static void Type(Form form, string boxName, string text)
        {
            Do(() => form.Controls.Find(boxName, true).OfType<TextBox>().First().Text = text);
        }

        public static KListControl List(Form form)
        {
            return Do(() => form.Controls.OfType<KListControl>().Single());
        }

        /// <summary>
        /// The main texts of the list rows, read once they stop changing.
        /// </summary>
        public static string[] Rows(Form form)
        {
            var list = List(form);
            string[] rows = null;
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(100);
                var now = Do(() => Enumerable.Range(0, list.Count).Select(n => Text(list[n])).ToArray());
                if (rows != null && now.SequenceEqual(rows) && now.Length > 0)
                    return now;
                rows = now;
            }
            return rows;
        }

        private static string Text(KListControl.IKListItem item)
        {
            var property = item.GetType().GetProperty("MainText") ?? item.GetType().GetProperty("Text");
            return property == null ? string.Empty : (string)property.GetValue(item, null);
        }

        /// <summary>
        /// Taps the first list row whose main text is this, as a finger would: down and up on it;
        /// a negative x counts from the right edge, where the rows keep their switches.
        /// </summary>
        public static void Tap(Form form, string rowText, int x = 20, int skip = 0, bool opensMessageBox = false)
        {
            var list = List(form);
            WaitFor(() => Enumerable.Range(0, list.Count).Count(n => Text(list[n]) == rowText) > skip, "the row " + rowText + " among " + string.Join(" | ", Rows(form)));
            (opensMessageBox ? (Action<Action>)Start : Do)(() =>
            {
                // A row learns where its switches lie when it is painted.
                list.Refresh();
                if (x < 0)
                    x += list.ClientSize.Width;
                int top = 0;
                for (int n = 0; n < list.Count; n++)
                {
                    if (Text(list[n]) == rowText && skip-- == 0)
                    {
                        var args = new MouseEventArgs(MouseButtons.Left, 1, x, top + list[n].Height / 2, 0);
                        typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { args });
                        typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { args });
                        return;
                    }
                    top += list[n].Height;
                }
                throw new InvalidOperationException("No row " + rowText);
            });
        }

        /// <summary>
        /// Clicks the menu item with this text, in the menu bar or one level down.
        /// </summary>
        public static void Menu(Form form, string text)
        {
            WaitFor(() =>
            {
                var item = form.Menu.MenuItems.Cast<MenuItem>().SelectMany(m => new[] { m }.Concat(m.MenuItems.Cast<MenuItem>())).FirstOrDefault(m => m.Text == text && m.Enabled);
                if (item != null)
                    item.PerformClick();
                return item != null;
            }, "the menu item " + text);
        }

        /// <summary>
        /// Waits until the screen's header shows this text, that is, until it has loaded.
        /// </summary>
        public static void Header(Form form, string text)
        {
            WaitFor(() => form.Controls.OfType<ManilaHeader>().Any(h => h.Text == text), "the header " + text);
        }
    }
}
