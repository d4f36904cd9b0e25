/*
 * Fills a scrolling list on a worker each time the form is activated and clears it on
 * deactivation. FillListAsync clears the list and starts the worker with the subclass's parameter.
 * The worker runs the subclass hook FilListAsyncDoWork, which adds rows through AddItemToList. On
 * completion the subclass hook FillAsyncWorkerCompleted runs. A tap released over the pressed item
 * is routed by its Mode to a virtual click hook.
 */
using System;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using Ionic.Zip;
using System.ComponentModel;

namespace CarroDeLaCompra.Views
{
    public class ManilaListForm : ManilaForm
    {
        private BackgroundWorker _kListFillAsync;
        protected KListControl kListControl;

        /// <summary>
        /// Next YIndex to hand out; reset to 0 by AddHeaderList and post-incremented by each Add
        /// method.
        /// </summary>
        protected int IndexListItem
        {
            get;
            set;
        }


        public ManilaListForm()
            : base()
        {
            InitializeComponent();
            this.kListControl.MaxVelocity = 40;
            this._kListFillAsync = new BackgroundWorker();
            this._kListFillAsync.WorkerSupportsCancellation = true;
            this._kListFillAsync.DoWork += new EventHandler<DoWorkEventArgs>(FillAsync_DoWork);
            this._kListFillAsync.RunWorkerCompleted += new EventHandler<RunWorkerCompletedEventArgs>(FillListAsync_RunWorkerCompleted);
        }

        #region FillListAsync
        /// <summary>
        /// A call made while a fill is running only cancels it; the completion handler then
        /// restarts the fill if the form is still visible, so the latest request wins.
        /// </summary>
        protected void FillListAsync()
        {
            if (!this._kListFillAsync.InUse)
            {
                this.AddHeaderList();
                this._kListFillAsync.RunWorkerAsync(this.FillListAsyncParameter());
            }
            else
            {
                this._kListFillAsync.CancelAsync();
            }
        }

        /// <summary>
        /// A cancelled run is not reported to the subclass; it is replaced by a fresh fill, or
        /// dropped if the form is hidden.
        /// </summary>
        private void FillListAsync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e.Cancelled) && (this.Visible))
            {
                this.FillListAsync();
            }
            else
            {
                FillAsyncWorkerCompleted(sender, e);
            }
        }

        private void FillAsync_DoWork(object sender, DoWorkEventArgs e)
        {
            // The hook can poll FillListAsync_CancellationPending to stop early; if cancellation
            // was requested, the run is marked cancelled even when the hook finished.
            this.FilListAsyncDoWork(sender, e);
            if (this._kListFillAsync.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        protected bool FillListAsync_CancellationPending
        {
            get { return this._kListFillAsync.CancellationPending; }
        }
        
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
        /// Runs before every fill: numbering restarts at 0, old rows are cleared and disposed, and
        /// PressIndex -1 marks no item as pressed.
        /// </summary>
        protected virtual void AddHeaderList()
        {
            this.IndexListItem = 0;
            this.kLisControlClear();
            Common.ManilaPanelItemEligible.PressIndex = -1;
        }
        #endregion

        #region Add items
        protected virtual void AddSeparator(string lastCategory)
        {
            Common.ManilaPanelItemSeparator separator = new Common.ManilaPanelItemSeparator();
            separator.Text = lastCategory;
            // Post-increment: with IndexListItem at 3 this separator gets YIndex 3 and the counter
            // becomes 4.
            separator.YIndex = this.IndexListItem++;
            this.AddItemToList(separator);
        }

        protected virtual void AddMaxElementsItem()
        {
            Common.ManilaPanelItemCustom maxElement = new Common.ManilaPanelItemCustom();
            maxElement.MainText = "........";
            maxElement.SecondaryText = string.Empty;
            maxElement.YIndex = this.IndexListItem++;
            // Not eligible, so it is not treated as a tappable row.
            maxElement.Eligible = false;
            this.AddItemToList(maxElement);
        }

        protected virtual void AddEmptyItem()
        {
            ManilaPanelItem emptyElement = new ManilaPanelItem();
            // A one-pixel-high blank row.
            emptyElement.Height = 1;
            emptyElement.MainText = string.Empty;
            emptyElement.SecondaryText = string.Empty;
            emptyElement.YIndex = this.IndexListItem++;
            this.AddItemToList(emptyElement);
        }

        protected void AddItemToList(KListControl.IKListItem control)
        {
            // Invoke runs the add on the form's UI thread and blocks the caller until it is done,
            // so rows added from the fill work keep their order.
            base.Invoke(new Action(() => { this.kListControl.AddItem(control); }));
        }
        #endregion

        #region Events

        private void kListControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The click counts only when an item is pressed and the release point lies inside the
            // pressed item's bounds.
            if (Common.ManilaPanelItemEligible.PressIndex != -1)
            {
                if (Common.ManilaPanelItemEligible.pressBound.Contains(e.X, e.Y))
                {
                    // Items that are not ManilaPanelItemEligible, such as separators, are ignored.
                    Common.ManilaPanelItemEligible item = this.kListControl[Common.ManilaPanelItemEligible.PressIndex] as Common.ManilaPanelItemEligible;
                    if (item != null)
                    {
                        switch (item.Mode)
                        {
                            case Common.ManilaItemMode.listItemNew:
                                this.listItemNew_OnClick(item);
                                break;
                            case Common.ManilaItemMode.listItemEdit:
                                this.listItemEdit_OnClick(item);
                                break;
                            case Common.ManilaItemMode.listItemMarket:
                                this.listItemMarket_OnClick(item);
                                break;
                            case Common.ManilaItemMode.listItemRecipe:
                                this.listItemRecipe_OnClick(item);
                                break;
                            default:
                                this.listItem_OnClick(item);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refills the list on every activation.
        /// </summary>
        protected override void Form_Activated(object sender, EventArgs e)
        {
            this.FillListAsync();
        }

        protected void kLisControlClear()
        {
            // Stops a running fill so it does not keep adding rows while the list is being
            // emptied.
            if (this._kListFillAsync.InUse)
            {
                this._kListFillAsync.CancelAsync();
            }

            try
            {
                for (int i = 0; i < this.kListControl.Count; i++)
                {
                    try
                    {
                        // Each row is disposed on its own, and a failure is swallowed so the
                        // remaining rows are still disposed.
                        IDisposable controlToDispose = this.kListControl[i] as IDisposable;
                        if (controlToDispose != null)
                        {
                            controlToDispose.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
                // Any failure while walking or clearing the list is swallowed as well.
                this.kListControl.Clear();
            }
            catch
            {
            }
        }

        protected virtual void listItem_OnClick(Common.ManilaPanelItemEligible panelItem)
        {
        }
        protected virtual void listItemEdit_OnClick(Common.ManilaPanelItemEligible panelItem)
        {
        }
        protected virtual void listItemNew_OnClick(Common.ManilaPanelItemEligible panelItem)
        {
        }
        protected virtual void listItemRecipe_OnClick(Common.ManilaPanelItemEligible panelItem)
        {
        }
        protected virtual void listItemMarket_OnClick(Common.ManilaPanelItemEligible panelItem)
        {
        }

        /// <summary>
        /// Releases the rows while the form is inactive; the next activation rebuilds them.
        /// </summary>
        private void Form_Deactivate(object sender, EventArgs e)
        {
            this.kLisControlClear();
        }

        #endregion

        #region Código generado por el Diseñador de Windows Forms
        private void InitializeComponent()
        {
            this.kListControl = new MichyPrima.ManilaDotNetSDK.KListControl();
            this.SuspendLayout();
            // 
            // manilaHeader
            // 
            this.manilaHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.manilaHeader.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // kListControl
            // 
            this.kListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.kListControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.kListControl.Location = new System.Drawing.Point(0, 25);
            this.kListControl.Name = "kListControl";
            this.kListControl.Size = new System.Drawing.Size(240, 269);
            this.kListControl.TabIndex = 7;
            this.kListControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kListControl_MouseUp);
            // 
            // ManilaListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.kListControl);
            this.Name = "ManilaListForm";
            this.Deactivate += new System.EventHandler(this.Form_Deactivate);
            this.Controls.SetChildIndex(this.kListControl, 0);
            this.Controls.SetChildIndex(this.manilaHeader, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
