/*
 * Base form for entity screens with a name text box and a scrolling list that is filled on a
 * background worker. Activating the form starts a fill: AddHeaderList clears the list, then the
 * worker runs the subclass's FilListAsyncDoWork with FillListAsyncParameter, and rows reach the
 * list through Invoke on the UI thread. A fill requested while one is running cancels that one,
 * and the completion handler starts it again if the form is still visible, so the newest request
 * wins. Taps on list rows go to listItem_OnClick or listItemNew_OnClick depending on the row's
 * mode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CarroDeLaCompra.Views.Common;
using MichyPrima.ManilaDotNetSDK;
using Microsoft.WindowsCE.Forms;
using System.ComponentModel;

namespace CarroDeLaCompra.Views.Categories
{
    public class EntityForm : EntityBaseForm
    {
        private BackgroundWorker _kListFillAsync;
		protected KListControl kListControl;
        protected Label labelName;
		protected TextBox textBoxName;
		private ManilaSeparatorProduct manilaSeparatorProductName;
		private ManilaSeparatorProduct manilaSeparatorProductProduct;
		protected InputPanel inputPanel; 
		private System.ComponentModel.IContainer components;        
                
        /// <summary>
        /// Next YIndex for an added row; AddHeaderList resets it to 0 and each added row increments
        /// it.
        /// </summary>
        protected int IndexListItem { get; set; }
                                    
        public EntityForm()
        {
            InitializeComponent();

            this.labelName.Font = textBoxName.Font = UICommon.RegularFont;

            this.kListControl.MaxVelocity = 40;

            this._kListFillAsync = new BackgroundWorker();
            this._kListFillAsync.WorkerSupportsCancellation = true;
            this._kListFillAsync.DoWork += new EventHandler<DoWorkEventArgs>(FillAsync_DoWork);            
            this._kListFillAsync.RunWorkerCompleted += new EventHandler<RunWorkerCompletedEventArgs>(FillListAsync_RunWorkerCompleted);
        }

        protected void FillListAsync()
        {
            // While the worker is in use, this only requests cancellation; the completion handler
            // then sees Cancelled and calls this method again, which starts a fresh fill.
            if (!this._kListFillAsync.InUse)
            {
                this.AddHeaderList();            
                this._kListFillAsync.RunWorkerAsync(FillListAsyncParameter());
            }
            else
            {
                this._kListFillAsync.CancelAsync();                
            }            
        }
        private void FillListAsync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run is restarted only while the form is visible; a cancelled run on a
            // hidden form goes to the subclass completion hook like a finished one.
            if (e.Cancelled && this.Visible)
            {
                this.FillListAsync();
            }
            else
            {
                this.FillAsyncWorkerCompleted(sender, e);
            }            
        }

        private void FillAsync_DoWork(object sender, DoWorkEventArgs e)
        {                     
            FilListAsyncDoWork(sender, e);
            // Cancellation is checked only after the subclass work returns, so long work must poll
            // FillListAsync_CancellationPending itself to stop early.
            if (_kListFillAsync.CancellationPending)
            {
                e.Cancel = true;
            }            
        }

        protected bool FillListAsync_CancellationPending 
        {
            get { return _kListFillAsync.CancellationPending; }
        }

        #region Protected Methods
        protected virtual void FilListAsyncDoWork(object sender, DoWorkEventArgs e)
        {            
        }
        protected virtual void FillAsyncWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        protected virtual object FillListAsyncParameter()
        {
            return null;
        }

        /// <summary>
        /// Resets the row index and clears the pressed-row marker before each fill; subclasses can
        /// override it to add header rows.
        /// </summary>
        protected virtual void AddHeaderList()
        {                                    
            this.IndexListItem = 0;
            this.kLisControlClear();
            Common.ManilaPanelItemEligible.PressIndex = -1;            
        }

        protected virtual void AddCategorySeparator(string lastCategory)
        {
            AddItemToList(new ManilaPanelItemSeparator {
                Text = lastCategory,
                YIndex = IndexListItem++
            });
        }

        protected void AddItemToList(KListControl.IKListItem control)
        {            
            // Invoke runs the add on the UI thread and waits for it, because this is called from
            // the worker thread.
            this.Invoke(new Action(() =>
            {                                
                kListControl.AddItem(control);                
            }));            
        }

        #endregion

        #region UI Methods
        private void kListControl_MouseUp(object sender, MouseEventArgs e)
        {
            // A PressIndex of -1 means no row is pressed. The click fires only if the release
            // point is inside the pressed row's bounds, so dragging off a row drops the tap.
            if (Common.ManilaPanelItemEligible.PressIndex != -1)
            {
                Common.ManilaPanelItemEligible panelItem;
                if (Common.ManilaPanelItemEligible.pressBound.Contains(e.X, e.Y))
                {
                    //Ejecutamos el evento asociado al elemento seleccionado
                    panelItem = kListControl[Common.ManilaPanelItemEligible.PressIndex] as Common.ManilaPanelItemEligible;
                    if (panelItem != null)
                    {
                        switch (panelItem.Mode)
                        {
                            case Common.ManilaItemMode.listItemNew:
                                listItemNew_OnClick(panelItem);
                                break;                            
                            default:
                                listItem_OnClick(panelItem);
                                break;
                        }
                    }
                }
            }
        }

        private void hideInputPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.inputPanel.Enabled = false;
        }

        protected override void Form_Activated(object sender, EventArgs e)
        {
            FillListAsync();
        }

        protected void kLisControlClear()
        {               
            // Cancels any running fill, then disposes each disposable row before clearing. A
            // failure on one row is swallowed, so the remaining rows are still disposed and the
            // list is still cleared.
            if (this._kListFillAsync.InUse) 
            {
                _kListFillAsync.CancelAsync();
            }
                        
            try
            {
               for (int i = 0; i < kListControl.Count; i++)
                    {
                        try
                        {
                            IDisposable disposableControl = kListControl[i] as IDisposable;
                            if (disposableControl != null) disposableControl.Dispose();
                        }
                        catch
                        {
                        }
                    }                            
               this.kListControl.Clear();
            }
            catch
            {
            }
        }
        #endregion      

        private void textBoxName_GotFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = true;
            this.textBoxName.SelectAll();        
        }

        private void textBoxName_LostFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = false;
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            // Done is enabled only when the name holds some non-whitespace text.
            menuItemDone.Enabled = (this.textBoxName.Text.Trim().Length > 0);
        }

        protected virtual void listItem_OnClick(CarroDeLaCompra.Views.Common.ManilaPanelItemEligible panelItem)
        {            
        }

        protected virtual void listItemNew_OnClick(CarroDeLaCompra.Views.Common.ManilaPanelItemEligible panelItem)
        {
        }        

        private void Form_Deactivate(object sender, EventArgs e)
        {
            // Deactivation empties the list, and Form_Activated refills it on return.
            this.kLisControlClear();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: it creates the controls, applies resource values and wires the list,
		/// text box and form mouse, focus and deactivate events.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityForm));
            this.labelName = new System.Windows.Forms.Label();
            this.kListControl = new MichyPrima.ManilaDotNetSDK.KListControl();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.manilaSeparatorProductName = new CarroDeLaCompra.Views.Common.ManilaSeparatorProduct();
            this.manilaSeparatorProductProduct = new CarroDeLaCompra.Views.Common.ManilaSeparatorProduct();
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
            // kListControl
            //
            resources.ApplyResources(this.kListControl, "kListControl");
            this.kListControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(235)), ((System.Byte)(239)));
            this.kListControl.Name = "kListControl";
            this.kListControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kListControl_MouseUp);
            this.kListControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            //
            // textBoxName
            //
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.GotFocus += new System.EventHandler(this.textBoxName_GotFocus);
            this.textBoxName.LostFocus += new System.EventHandler(this.textBoxName_LostFocus);
            //
            // manilaSeparatorProductName
            //
            resources.ApplyResources(this.manilaSeparatorProductName, "manilaSeparatorProductName");
            this.manilaSeparatorProductName.BackColor = System.Drawing.SystemColors.Control;
            this.manilaSeparatorProductName.Name = "manilaSeparatorProductName";
            //
            // manilaSeparatorProductProduct
            //
            resources.ApplyResources(this.manilaSeparatorProductProduct, "manilaSeparatorProductProduct");
            this.manilaSeparatorProductProduct.BackColor = System.Drawing.SystemColors.Control;
            this.manilaSeparatorProductProduct.Name = "manilaSeparatorProductProduct";
            //
            // EntityForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.manilaSeparatorProductProduct);
            this.Controls.Add(this.manilaSeparatorProductName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.kListControl);
            this.Controls.Add(this.labelName);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideInputPanel_MouseDown);
            this.Name = "EntityForm";
            this.Deactivate += new EventHandler(this.Form_Deactivate);
            this.Controls.SetChildIndex(this.labelName, 0);
            this.Controls.SetChildIndex(this.kListControl, 0);
            this.Controls.SetChildIndex(this.textBoxName, 0);
            this.Controls.SetChildIndex(this.manilaSeparatorProductName, 0);
            this.Controls.SetChildIndex(this.manilaSeparatorProductProduct, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
