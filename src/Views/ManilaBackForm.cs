/*
 * Gives a list screen one Back key wired to a virtual handler that does nothing here. Subclasses
 * override the handler, and can reach the protected item to change it.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views
{
    /// <summary>
    /// A list screen whose menu holds one Back item.
    /// </summary>
    public class ManilaBackForm : ManilaListForm
    {
        protected MenuItem menuItemBack;
        private MainMenu mainMenu;

        public ManilaBackForm()
        {
            this.mainMenu = new MainMenu();
            this.menuItemBack = new MenuItem();
            this.menuItemBack.Text = TextUI.Back;
            this.menuItemBack.Click += new EventHandler(this.menuItemBack_Click);
            this.mainMenu.MenuItems.Add(this.menuItemBack);
            this.Menu = this.mainMenu;
        }

        /// <summary>
        /// Left empty so that a screen that keeps the default has a Back key with no effect.
        /// </summary>
        protected virtual void menuItemBack_Click(object sender, EventArgs e)
        {
        }
    }
}
