#region Using Directives

using System;
using Microsoft.WindowsCE.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CarroDeLaCompra.Presenters.Categories;
using System.Collections.Generic;
using CarroDeLaCompra.Presenters.Products;
using CarroDeLaCompra.Views.Common;
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Views.Resources;
using System.Linq;
using CarroDeLaCompra.Views.Resources.TextUI;

#endregion

namespace CarroDeLaCompra.Views.Categories
{
    public class CategoriesSearchView : ManilaBackForm, ICategoriesSearchView
    {
        #region Fields

        private System.Windows.Forms.PictureBox pictureBoxFind;
        private System.Windows.Forms.TextBox textBoxFind;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        protected System.ComponentModel.IContainer components;
        protected string lastSearch;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la vista.
        /// </summary>
        public CategoriesSearchView()
            : base()
        {
            InitializeComponent();
            pictureBoxFind.Image = CommonImages.find_button;
            pictureBox.Visible = false;
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoriesSearchView));
            this.pictureBoxFind = new System.Windows.Forms.PictureBox();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.SuspendLayout();
            // 
            // kListControl
            // 
            resources.ApplyResources(this.kListControl, "kListControl");
            this.kListControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            // 
            // pictureBoxFind
            // 
            resources.ApplyResources(this.pictureBoxFind, "pictureBoxFind");
            this.pictureBoxFind.Name = "pictureBoxFind";
            // 
            // textBoxFind
            // 
            resources.ApplyResources(this.textBoxFind, "textBoxFind");
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.TextChanged += new System.EventHandler(this.textBoxFind_TextChanged);
            this.textBoxFind.GotFocus += new System.EventHandler(this.textBoxFind_GotFocus);
            this.textBoxFind.LostFocus += new System.EventHandler(this.textBoxFind_LostFocus);
            // 
            // CategoriesSearchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pictureBoxFind);
            this.Controls.Add(this.textBoxFind);
            this.Name = "CategoriesSearchView";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.Controls.SetChildIndex(this.kListControl, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.textBoxFind, 0);
            this.Controls.SetChildIndex(this.pictureBoxFind, 0);
            this.ResumeLayout(false);
        }

        #endregion

        #region Methods

        protected override void FilListAsyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Presenter.Categories(e.Argument as string);
        }

        protected override object FillListAsyncParameter()
        {
            return textBoxFind.Text.Trim();
        }

        #endregion

        #region Properties

        public string ProductId
        {
            get;
            set;
        }

        public string ActualCategoryId
        {
            get;
            set;
        }

        public bool CancellationPending
        {
            get
            {
                return FillListAsync_CancellationPending;
            }
        }

        #endregion

        #region ICategoriesSearchView Interface

        public void SetCategories(IEnumerable<CategoryEx> categories)
        {
            AddHeaderList(categories);
            ManilaPanelItemCustom panelItem;
            foreach (CategoryEx category in categories)
            {
                if (FillListAsync_CancellationPending)
                {
                    break;
                }

                panelItem = new ManilaPanelItemCustom();
                panelItem.MainText = string.Format(TextUI.ContainXProducts, category.Name, category.ProductCount);
                panelItem.SecondaryText = ActualCategoryId == category.Id ? TextUI.AlreadyAssigned : TextUI.AssignedToThisCategory;
                panelItem.Id = category.Id;
                panelItem.YIndex = IndexListItem++;
                panelItem.Image = ActualCategoryId == category.Id ? ButtonImages.button_database : ButtonImages.button_download_database;
                panelItem.InvertColor = ActualCategoryId == category.Id ? true : false;
                AddItemToList(panelItem);
            }
            if (IndexListItem > 40)
            {
                this.AddMaxElementsItem();
            }
        }

        public bool IsShoppingCart
        {
            get;
            set;
        }

        public CategoriesSearchPresenter Presenter
        {
            get;
            set;
        }

        #endregion

        #region Events

        /// <summary>
        /// Evento lanzado al tomar el foco el TextBox de busqueda. Activa el panel de input.
        /// </summary>
        /// <param name="sender">Objeto desde donde se lanza el evento.</param>
        /// <param name="e">Parametros del evento.</param>
        private void textBoxFind_GotFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = true;
        }

        /// <summary>
        /// Evento lanzado al perder el foco el TextBox de busqueda. Desactiva el panel de input.
        /// </summary>
        /// <param name="sender">Objeto desde donde se lanza el evento.</param>
        /// <param name="e">Parametros del evento.</param>
        private void textBoxFind_LostFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = false;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Text = IsShoppingCart ? TextUI.ShoppingCart : TextUI.ShoppingList;
            textBoxFind.Text = string.Empty;
            FillListAsync();
            textBoxFind.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cierra el inputPanel si esta abierto. Aplicado cuando se hace click en cualquier parte del formulario.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hideInputPanel_MouseDown(object sender, MouseEventArgs e)
        {
            inputPanel.Enabled = false;
        }

        /// <summary>
        /// Controla las pulsaciones en las filas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kListControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (ManilaPanelItemEligible.PressIndex != -1)
            {
                if (ManilaPanelItemEligible.pressBound.Contains(e.X, e.Y))
                {
                    var panelItem = kListControl[ManilaPanelItemEligible.PressIndex] as ManilaPanelItemCustom;
                    if (panelItem != null && panelItem.Mode == ManilaItemMode.listItemNew)
                    {
                        listItemNew_OnClick(panelItem);
                    }
                    else
                    {
                        listItem_OnClick(panelItem);
                    }
                }
            }
        }

        /// <summary>
        /// Captura el cambio en el texto del textBox de busqueda para activar la busqueda.
        /// </summary>
        /// <param name="sender">Objeto desde donde se lanza el evento.</param>
        /// <param name="e">Parametros del evento.</param>
        private void textBoxFind_TextChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (lastSearch != textBoxFind.Text)
            {
                lastSearch = textBoxFind.Text;
                FillListAsync();
            }
            Cursor.Current = Cursors.Default;
        }

        protected override void menuItemBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.Back();
            Cursor.Current = Cursors.Default;
        }

        protected override void listItemNew_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.AddCategory(textBoxFind.Text.Trim());
            Cursor.Current = Cursors.Default;
        }

        protected override void listItem_OnClick(ManilaPanelItemEligible panelItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            Presenter.SelectCategory(panelItem.Id);
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Private

        private void AddHeaderList(IEnumerable<CategoryEx> categories)
        {
            string findText = string.Empty;
            this.Invoke(new Action(() => { findText = textBoxFind.Text.Trim(); }));
            if (!string.IsNullOrEmpty(findText) 
                && categories.Where<CategoryEx>(c => c.Name == findText).Count() == 0)
            {
                ManilaPanelItemCustom panelItem = new ManilaPanelItemCustom();
                panelItem.MainText = TextUI.New;
                panelItem.SecondaryText = TextUI.AddNewCategory + string.Format(" '{0}'", findText);
                panelItem.Image = ButtonImages.button_add_to_database;
                panelItem.Mode = ManilaItemMode.listItemNew;
                panelItem.YIndex = IndexListItem++;
                AddItemToList(panelItem);
            }
        }

        #endregion

        #region Interface Methods

        void IView.Hide()
        {
            this.Hide();
        }

        void IView.Show()
        {
            this.Show();
        }
        #endregion
    }
}
