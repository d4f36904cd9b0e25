/*
 * Gives reorder screens a two-level soft-key menu whose three actions are wired to virtual
 * handlers that do nothing here, so each reorder screen overrides them to call its own presenter.
 * The Menu item has no handler of its own because it only opens its submenu.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views.Common.Form
{
    /// <summary>
    /// A list screen for reordering rows: save the order at the left, sort alphabetically or cancel
    /// in the menu. It adds no header rows, so the rows are numbered from YIndex 0.
    /// </summary>
    public class OrderForm : ManilaListForm
    {
        private MainMenu mainMenu;
        private MenuItem menuItemOrder;
        private MenuItem menuItemMenu;
        private MenuItem menuItemSortAlpha;
        private MenuItem menuItemCancel;

        public OrderForm()
        {
            this.mainMenu = new MainMenu();
            this.menuItemOrder = new MenuItem();
            this.menuItemOrder.Text = TextUI.Done;
            this.menuItemOrder.Click += new EventHandler(this.menuItemOrder_Click);
            this.menuItemMenu = new MenuItem();
            this.menuItemMenu.Text = TextUI.Menu;
            this.menuItemSortAlpha = new MenuItem();
            this.menuItemSortAlpha.Text = TextUI.SortAlphabetically;
            this.menuItemSortAlpha.Click += new EventHandler(this.menuItemSortAlpha_Click);
            this.menuItemCancel = new MenuItem();
            this.menuItemCancel.Text = TextUI.Cancel;
            this.menuItemCancel.Click += new EventHandler(this.menuItemCancel_Click);
            // Sort and Cancel go under the Menu item rather than the main menu, so they appear
            // only in its submenu. Done is added to the main menu first, which puts it on the left
            // key.
            this.menuItemMenu.MenuItems.Add(this.menuItemSortAlpha);
            this.menuItemMenu.MenuItems.Add(this.menuItemCancel);
            this.mainMenu.MenuItems.Add(this.menuItemOrder);
            this.mainMenu.MenuItems.Add(this.menuItemMenu);
            this.Menu = this.mainMenu;
        }

        /// <summary>
        /// Left empty so that a screen that does not override it gets a Done key with no effect.
        /// </summary>
        protected virtual void menuItemOrder_Click(object sender, EventArgs e)
        {
        }

        protected virtual void menuItemSortAlpha_Click(object sender, EventArgs e)
        {
        }

        protected virtual void menuItemCancel_Click(object sender, EventArgs e)
        {
        }
    }
}
