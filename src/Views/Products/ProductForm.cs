/*
 * Shared name-and-quantity form for product screens: a name box, four unit check boxes that act as
 * one group, and a markets item, with the chosen unit exposed through the QuantityUnit property.
 * Unit labels follow the current region, showing kilograms and grams in metric regions and pounds
 * and ounces elsewhere. The getter maps the boxes back using the same region test. The check-box
 * handlers leave one box ticked, and the name box drives the soft input panel and the inherited
 * Done item. Subclasses override the virtual markets handlers.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CarroDeLaCompra.Views.Common;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Views.Resources.TextUI;
using Microsoft.WindowsCE.Forms;
using CarroDeLaCompra.Views.Categories;
using CarroDeLaCompra.Entities;

#endregion

namespace CarroDeLaCompra.Views.Products
{
	public class ProductForm : EntityBaseForm
	{
        #region Attributes

        /// <summary>
        /// Set while a check-box handler changes the other boxes, so the Checked assignments it
        /// makes do not re-enter the handlers and undo each other.
        /// </summary>
        private bool inChanStateChange;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.Label labelQuantityUnit0;
        private System.Windows.Forms.Label labelQuantityUnit1;
        private System.Windows.Forms.Label labelQuantityUnit2;
        private MichyPrima.ManilaDotNetSDK.ManilaCheckBox checkBox0;
        private MichyPrima.ManilaDotNetSDK.ManilaCheckBox checkBox1;
        private MichyPrima.ManilaDotNetSDK.ManilaCheckBox checkBox2;
        /// <summary>
        /// Protected so subclasses can read the typed name, as AddProductView does on Done.
        /// </summary>
        protected System.Windows.Forms.TextBox textBoxName;
        private CarroDeLaCompra.Views.Common.ManilaSeparatorProduct manilaSeparatorNombre;
        private CarroDeLaCompra.Views.Common.ManilaSeparatorProduct manilaSeparatorProductQuantity;
        private MichyPrima.ManilaDotNetSDK.ManilaCheckBox checkBox3;
        private System.Windows.Forms.Label labelQuantityUnit3;
        private CarroDeLaCompra.Views.Common.ManilaSeparatorProduct manilaSeparatorProductMarkets;
        protected CarroDeLaCompra.Views.Common.ManilaItemControl manilaItemControlMarkets;
        /// <summary>
        /// Enabled while the name box has focus and disabled by taps on the form, the separators
        /// and check boxes 0 to 2.
        /// </summary>
        protected InputPanel inputPanel;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        public ProductForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

            // Must run after InitializeComponent, which creates the labels and item control these
            // two methods set up.
            CustomInitializeComponent();
            InitializeQuantityCheckBoxes();
        }

        #endregion

        #region Private Methods

        private void CustomInitializeComponent()
        {
            labelName.Font =
                textBoxName.Font =
                labelQuantity.Font =
                labelQuantityUnit0.Font =
                labelQuantityUnit1.Font =
                labelQuantityUnit2.Font =
                labelQuantityUnit3.Font = UICommon.RegularFont;

            manilaItemControlMarkets.Image = Resources.ButtonImages.Button_add_to_shopping_cart;
        }

        private void InitializeQuantityCheckBoxes()
        {
            labelQuantityUnit0.Text = TextUI.Unit;
            labelQuantityUnit3.Text = TextUI.Litre;

            // Labels 1 and 2 change with the region. The QuantityUnit getter repeats this test, so
            // a ticked box maps to the unit its label shows.
            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
            {
                labelQuantityUnit1.Text = TextUI.Kg;
                labelQuantityUnit2.Text = TextUI.gr;
            }
            else
            {
                labelQuantityUnit1.Text = TextUI.lb;
                labelQuantityUnit2.Text = TextUI.Oz;
            }
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// Getter: box 3 gives Litre and box 0 gives Unit. Otherwise box 1 gives Kg or lb, and
        /// anything else gives gr or Oz, depending on region. For example, in a metric region with
        /// box 2 ticked, boxes 3, 0 and 1 are clear, so gr is returned.
        /// </summary>
        protected QuantityUnit QuantityUnit
        {
            get
            {
                QuantityUnit UnmetricUnit;
                QuantityUnit QuantityUnit = QuantityUnit.Unit;

                if (checkBox3.Checked)
                {
                    QuantityUnit = QuantityUnit.Litre;
                }
                else if (!checkBox0.Checked)
                {
                    if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
                    {
                        UnmetricUnit = QuantityUnit.Kg;
                        if (!checkBox1.Checked)
                            UnmetricUnit = QuantityUnit.gr;
                    }
                    else
                    {
                        UnmetricUnit = QuantityUnit.lb;
                        if (!checkBox1.Checked)
                            UnmetricUnit = QuantityUnit.Oz;
                    }

                    QuantityUnit = UnmetricUnit;
                }

                return QuantityUnit;
            }
            // Ticks only the matching box, and that box's handler clears the rest when it is
            // raised. Kg and lb share box 1 and gr and Oz share box 2, so the region decides which
            // label is seen. Values outside the switch leave the boxes unchanged.
            set
            {
                QuantityUnit QuantityUnit = value;

                switch (QuantityUnit)
                {
                    case QuantityUnit.Unit:
                        checkBox0.Checked = true;
                        break;
                    case QuantityUnit.Kg:
                    case QuantityUnit.lb:
                        checkBox1.Checked = true;
                        break;
                    case QuantityUnit.gr:
                    case QuantityUnit.Oz:
                        checkBox2.Checked = true;
                        break;
                    case QuantityUnit.Litre:
                        checkBox3.Checked = true;
                        break;
                    default:
                        return;
                }
            }
        }
        #endregion

        #region Virtual Methods

        protected virtual void manilaButtonMarkets_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Events

        protected virtual void manilaItemControlMarkets_MouseUp(object sender, MouseEventArgs e)
        { 
        }

        /// <summary>
        /// The Checked argument is ignored: tapping a box leaves it ticked and the others cleared,
        /// so the group behaves like radio buttons.
        /// </summary>
        private void checkBox0_CheckStateChanged(bool Checked)
        {
            if (!this.inChanStateChange)
            { 
                this.inChanStateChange = true;

                checkBox0.Checked = true;
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = false;

                this.inChanStateChange = false;
            }
        }

        /// <summary>
        /// Same pattern as checkBox0_CheckStateChanged, with box 1 kept ticked.
        /// </summary>
        private void checkBox1_CheckStateChanged(bool Checked)
        {
            if (!this.inChanStateChange)
            {
                this.inChanStateChange = true;
                
              checkBox0.Checked = false;
              checkBox1.Checked = true;
              checkBox2.Checked = false;
              checkBox3.Checked = false;
                
                this.inChanStateChange = false;

            }
        }

        /// <summary>
        /// Same pattern, with box 2 kept ticked.
        /// </summary>
        private void checkBox2_CheckStateChanged(bool Checked)
        {
            if (!inChanStateChange)
            {
                this.inChanStateChange = true;

                checkBox0.Checked = false;
                checkBox1.Checked = false;
                checkBox2.Checked = true;
                checkBox3.Checked = false;

                this.inChanStateChange = false;
            }
        }

        /// <summary>
        /// Same pattern, with box 3 (litres) kept ticked.
        /// </summary>
        private void checkBox3_CheckStateChanged(bool Checked)
        {
            if (!inChanStateChange)
            {
                this.inChanStateChange = true;

                checkBox0.Checked = false;
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = true;

                this.inChanStateChange = false;
            }
        }
        
        #endregion

        private void textBoxName_LostFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = false;
        }

        private void textBoxName_GotFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = true;
            // Puts the caret after existing text so typing appends to a name already filled in by
            // a subclass.
            textBoxName.SelectionStart = textBoxName.TextLength;
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            // A name of only spaces, such as "   ", trims to length 0 and keeps Done disabled.
            menuItemDone.Enabled = textBoxName.Text.Trim().Length == 0 ? false : true;
        }

        /// <summary>
        /// Wired to the form, the separators and check boxes 0 to 2, so a tap outside the name box
        /// hides the soft keyboard.
        /// </summary>
        private void hideInputPanel_MouseDown(object sender, MouseEventArgs e)
        {
            inputPanel.Enabled = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductForm));
            this.labelName = new System.Windows.Forms.Label();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.checkBox0 = new MichyPrima.ManilaDotNetSDK.ManilaCheckBox();
            this.labelQuantityUnit0 = new System.Windows.Forms.Label();
            this.labelQuantityUnit1 = new System.Windows.Forms.Label();
            this.checkBox1 = new MichyPrima.ManilaDotNetSDK.ManilaCheckBox();
            this.labelQuantityUnit2 = new System.Windows.Forms.Label();
            this.checkBox2 = new MichyPrima.ManilaDotNetSDK.ManilaCheckBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.manilaSeparatorNombre = new CarroDeLaCompra.Views.Common.ManilaSeparatorProduct();
            this.manilaSeparatorProductQuantity = new CarroDeLaCompra.Views.Common.ManilaSeparatorProduct();
            this.checkBox3 = new MichyPrima.ManilaDotNetSDK.ManilaCheckBox();
            this.labelQuantityUnit3 = new System.Windows.Forms.Label();
            this.manilaSeparatorProductMarkets = new CarroDeLaCompra.Views.Common.ManilaSeparatorProduct();
            this.manilaItemControlMarkets = new CarroDeLaCompra.Views.Common.ManilaItemControl();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.SuspendLayout();
            // 
            // menuItemDone
            // 
            resources.ApplyResources(this.menuItemDone, "menuItemDone");
            // 
            // menuItemCancel
            // 
            resources.ApplyResources(this.menuItemCancel, "menuItemCancel");
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            // 
            // manilaHeader
            // 
            resources.ApplyResources(this.manilaHeader, "manilaHeader");
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // labelQuantity
            // 
            resources.ApplyResources(this.labelQuantity, "labelQuantity");
            this.labelQuantity.Name = "labelQuantity";
            // 
            // checkBox0
            // 
            resources.ApplyResources(this.checkBox0, "checkBox0");
            this.checkBox0.Name = "checkBox0";
            this.checkBox0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.checkBox0.CheckStateChanged += new MichyPrima.ManilaDotNetSDK.ManilaCheckBox.CheckStateChangedEventHandler(this.checkBox0_CheckStateChanged);
            // 
            // labelQuantityUnit0
            // 
            resources.ApplyResources(this.labelQuantityUnit0, "labelQuantityUnit0");
            this.labelQuantityUnit0.Name = "labelQuantityUnit0";
            // 
            // labelQuantityUnit1
            // 
            resources.ApplyResources(this.labelQuantityUnit1, "labelQuantityUnit1");
            this.labelQuantityUnit1.Name = "labelQuantityUnit1";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.checkBox1.CheckStateChanged += new MichyPrima.ManilaDotNetSDK.ManilaCheckBox.CheckStateChangedEventHandler(this.checkBox1_CheckStateChanged);
            // 
            // labelQuantityUnit2
            // 
            resources.ApplyResources(this.labelQuantityUnit2, "labelQuantityUnit2");
            this.labelQuantityUnit2.Name = "labelQuantityUnit2";
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.checkBox2.CheckStateChanged += new MichyPrima.ManilaDotNetSDK.ManilaCheckBox.CheckStateChangedEventHandler(this.checkBox2_CheckStateChanged);
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.GotFocus += new System.EventHandler(this.textBoxName_GotFocus);
            this.textBoxName.LostFocus += new System.EventHandler(this.textBoxName_LostFocus);
            // 
            // manilaSeparatorNombre
            // 
            resources.ApplyResources(this.manilaSeparatorNombre, "manilaSeparatorNombre");
            this.manilaSeparatorNombre.BackColor = System.Drawing.SystemColors.Control;
            this.manilaSeparatorNombre.Name = "manilaSeparatorNombre";
            this.manilaSeparatorNombre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            // 
            // manilaSeparatorProductQuantity
            // 
            resources.ApplyResources(this.manilaSeparatorProductQuantity, "manilaSeparatorProductQuantity");
            this.manilaSeparatorProductQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.manilaSeparatorProductQuantity.Name = "manilaSeparatorProductQuantity";
            this.manilaSeparatorProductQuantity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.CheckStateChanged += new MichyPrima.ManilaDotNetSDK.ManilaCheckBox.CheckStateChangedEventHandler(this.checkBox3_CheckStateChanged);
            // 
            // labelQuantityUnit3
            // 
            resources.ApplyResources(this.labelQuantityUnit3, "labelQuantityUnit3");
            this.labelQuantityUnit3.Name = "labelQuantityUnit3";
            // 
            // manilaSeparatorProductMarkets
            // 
            resources.ApplyResources(this.manilaSeparatorProductMarkets, "manilaSeparatorProductMarkets");
            this.manilaSeparatorProductMarkets.BackColor = System.Drawing.SystemColors.Control;
            this.manilaSeparatorProductMarkets.Name = "manilaSeparatorProductMarkets";
            // 
            // manilaItemControlMarkets
            // 
            resources.ApplyResources(this.manilaItemControlMarkets, "manilaItemControlMarkets");
            this.manilaItemControlMarkets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.manilaItemControlMarkets.Image = null;
            this.manilaItemControlMarkets.LeftText = null;
            this.manilaItemControlMarkets.MainText = null;
            this.manilaItemControlMarkets.Name = "manilaItemControlMarkets";
            this.manilaItemControlMarkets.SecondaryText = null;
            this.manilaItemControlMarkets.MouseUp += new System.Windows.Forms.MouseEventHandler(this.manilaItemControlMarkets_MouseUp);
            // 
            // ProductForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.manilaItemControlMarkets);
            this.Controls.Add(this.manilaSeparatorProductMarkets);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.labelQuantityUnit3);
            this.Controls.Add(this.manilaSeparatorProductQuantity);
            this.Controls.Add(this.manilaSeparatorNombre);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.labelQuantityUnit2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.labelQuantityUnit1);
            this.Controls.Add(this.labelQuantityUnit0);
            this.Controls.Add(this.checkBox0);
            this.Controls.Add(this.labelQuantity);
            this.Controls.Add(this.labelName);
            this.Name = "ProductForm";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.Controls.SetChildIndex(this.labelName, 0);
            this.Controls.SetChildIndex(this.labelQuantity, 0);
            this.Controls.SetChildIndex(this.checkBox0, 0);
            this.Controls.SetChildIndex(this.labelQuantityUnit0, 0);
            this.Controls.SetChildIndex(this.labelQuantityUnit1, 0);
            this.Controls.SetChildIndex(this.checkBox1, 0);
            this.Controls.SetChildIndex(this.labelQuantityUnit2, 0);
            this.Controls.SetChildIndex(this.checkBox2, 0);
            this.Controls.SetChildIndex(this.textBoxName, 0);
            this.Controls.SetChildIndex(this.manilaSeparatorNombre, 0);
            this.Controls.SetChildIndex(this.manilaSeparatorProductQuantity, 0);
            this.Controls.SetChildIndex(this.labelQuantityUnit3, 0);
            this.Controls.SetChildIndex(this.checkBox3, 0);
            this.Controls.SetChildIndex(this.manilaSeparatorProductMarkets, 0);
            this.Controls.SetChildIndex(this.manilaItemControlMarkets, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
