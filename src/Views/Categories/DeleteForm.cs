/*
 * Shows a list of checkable rows, with the list, picture and header inherited from ManilaListForm,
 * under a menu with OK and a submenu to check all, uncheck all or cancel. The OK and Cancel
 * handlers are empty here and virtual, so derived forms supply what those choices do. Each
 * activation reloads the list through FillListAsync.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CarroDeLaCompra.Views.Common;

namespace CarroDeLaCompra.Views.Categories
{
    public class DeleteForm : ManilaListForm
    {
        private MainMenu mainMenu;
        private MenuItem menuItem1;
        private MenuItem menuItemAll;
        private MenuItem menuItemCancel;
        private MenuItem menuItemSelectNone;
        /// <summary>
        /// Protected, unlike the other items, so derived forms can reach the OK item.
        /// </summary>
        protected MenuItem menuItemOk;
        private MenuItem menuItem2;

        public DeleteForm()
        {
            InitializeComponent();
        }

        protected virtual void menuItemOk_Click(object sender, EventArgs e)
        {
        }

        protected virtual void menuItemCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rows that are not ManilaPanelItemCheckBoxCustom fail the as-cast and are skipped.
        /// </summary>
        private void menuItemAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < kListControl.Count; i++)
            {
                ManilaPanelItemCheckBoxCustom item = (object)kListControl[i] as ManilaPanelItemCheckBoxCustom;
                if (item != null)
                {
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same pass as select-all, clearing each checkbox instead.
        /// </summary>
        private void menuItemSelectNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < kListControl.Count; i++)
            {
                ManilaPanelItemCheckBoxCustom item = (object)kListControl[i] as ManilaPanelItemCheckBoxCustom;
                if (item != null)
                {
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        /// Runs on every activation, so returning to this form refills the list.
        /// </summary>
        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            FillListAsync();
            Cursor.Current = Cursors.Default;
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Menu texts and layout come from the form's resources through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarroDeLaCompra.Views.Categories.DeleteForm));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemOk = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemAll = new System.Windows.Forms.MenuItem();
            this.menuItemSelectNone = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // kListControl
            // 
            resources.ApplyResources(this.kListControl, "kListControl");
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            // 
            // manilaHeader
            // 
            resources.ApplyResources(this.manilaHeader, "manilaHeader");
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItemOk);
            this.mainMenu.MenuItems.Add(this.menuItem1);
            // 
            // menuItemOk
            // 
            resources.ApplyResources(this.menuItemOk, "menuItemOk");
            this.menuItemOk.Click += new System.EventHandler(this.menuItemOk_Click);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.MenuItems.Add(this.menuItemAll);
            this.menuItem1.MenuItems.Add(this.menuItemSelectNone);
            this.menuItem1.MenuItems.Add(this.menuItem2);
            this.menuItem1.MenuItems.Add(this.menuItemCancel);
            // 
            // menuItemAll
            // 
            resources.ApplyResources(this.menuItemAll, "menuItemAll");
            this.menuItemAll.Click += new System.EventHandler(this.menuItemAll_Click);
            // 
            // menuItemSelectNone
            // 
            resources.ApplyResources(this.menuItemSelectNone, "menuItemSelectNone");
            this.menuItemSelectNone.Click += new System.EventHandler(this.menuItemSelectNone_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // menuItemCancel
            // 
            resources.ApplyResources(this.menuItemCancel, "menuItemCancel");
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // DeleteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Menu = this.mainMenu;
            this.Name = "DeleteForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
