/*
 * Builds the two-key menu once in the constructor and wires both keys to virtual handlers that do
 * nothing here, so each add or edit screen overrides them to call its presenter. The items are
 * protected so that subclasses can change them, for example to enable or disable Done.
 */
using System;
using System.Windows.Forms;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views
{
    /// <summary>
    /// An add or edit screen whose menu holds Done at the left and Cancel at the right.
    /// </summary>
    public class EntityBaseForm : ManilaForm
    {
        protected MenuItem menuItemDone;
        protected MenuItem menuItemCancel;
        private MainMenu mainMenu;

        public EntityBaseForm()
        {
            this.mainMenu = new MainMenu();
            this.menuItemDone = new MenuItem();
            this.menuItemDone.Text = TextUI.Done;
            this.menuItemDone.Click += new EventHandler(this.menuItemDone_Click);
            this.menuItemCancel = new MenuItem();
            this.menuItemCancel.Text = TextUI.Cancel;
            this.menuItemCancel.Click += new EventHandler(this.menuItemCancel_Click);
            // Done is added before Cancel, and that order puts it on the left soft key.
            this.mainMenu.MenuItems.Add(this.menuItemDone);
            this.mainMenu.MenuItems.Add(this.menuItemCancel);
            this.Menu = this.mainMenu;
        }

        protected virtual void menuItemDone_Click(object sender, EventArgs e)
        {
        }

        protected virtual void menuItemCancel_Click(object sender, EventArgs e)
        {
        }
    }
}
