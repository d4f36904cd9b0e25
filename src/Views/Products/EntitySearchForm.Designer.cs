using Microsoft.WindowsCE.Forms;
using System.ComponentModel;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views.Resources;

namespace CarroDeLaCompra.Views.Products
{
    public partial class EntitySearchForm
    {
        #region IComponents
        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntitySearchForm));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemAdd = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.pictureBoxFind = new System.Windows.Forms.PictureBox();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.SuspendLayout();
            resources.ApplyResources(this.kListControl, "kListControl");
            this.kListControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.manilaHeader.Click += new System.EventHandler(this.pictureBoxFind_Click);
            this.mainMenu.MenuItems.Add(this.menuItemAdd);
            this.mainMenu.MenuItems.Add(this.menuItemCancel);
            resources.ApplyResources(this.menuItemAdd, "menuItemAdd");
            this.menuItemAdd.Click += new System.EventHandler(this.menuItemAdd_Click);
            resources.ApplyResources(this.menuItemCancel, "menuItemCancel");
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            resources.ApplyResources(this.textBoxFind, "textBoxFind");
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.TextChanged += new System.EventHandler(this.textBoxFind_TextChanged);
            this.textBoxFind.GotFocus += new System.EventHandler(this.textBoxFind_GotFocus);
            this.textBoxFind.LostFocus += new System.EventHandler(this.textBoxFind_LostFocus);
            resources.ApplyResources(this.pictureBoxFind, "pictureBoxFind");
            this.pictureBoxFind.Name = "pictureBoxFind";
            this.pictureBoxFind.Click += new System.EventHandler(this.pictureBoxFind_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textBoxFind);
            this.Controls.Add(this.pictureBoxFind);
            this.Menu = this.mainMenu;
            this.Name = "EntitySearchForm";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.Controls.SetChildIndex(this.kListControl, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.pictureBoxFind, 0);
            this.Controls.SetChildIndex(this.textBoxFind, 0);
            this.ResumeLayout(false);
        }

        #endregion

        #region Controls

        private MainMenu mainMenu;
        private PictureBox pictureBoxFind;
        private MenuItem menuItemCancel;
        protected TextBox textBoxFind;
        protected InputPanel inputPanel;
        protected MenuItem menuItemAdd;

        #endregion

        protected string lastSearch;

    }
}
