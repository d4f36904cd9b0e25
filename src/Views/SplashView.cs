/*
 * Start-up screen shown before the main lists. Loading it enables a one-second timer. The first
 * tick disposes the timer, offers to import the file passed to the constructor when a path was
 * given, offers demo data when the data is empty, checks repository integrity, then opens the
 * to-buy products view and hides the splash. Closing the splash exits the application through
 * PresenterBase.Exit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using CarroDeLaCompra.Presenters;
using CarroDeLaCompra.Presenters.Sync;
using CarroDeLaCompra.Views.ProductsToBuy;
using CarroDeLaCompra.Views.Resources.TextUI;

namespace CarroDeLaCompra.Views
{
    public class SplashView : Form
    {
        #region Código generado por el diseñador Windows Forms

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDownloading;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelIcons;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelSDK;
        private System.Windows.Forms.Label labelLocation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashView));
            this.timer = new System.Windows.Forms.Timer();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelDownloading = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelIcons = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelSDK = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // labelDownloading
            // 
            resources.ApplyResources(this.labelDownloading, "labelDownloading");
            this.labelDownloading.Name = "labelDownloading";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Name = "pictureBox";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            // 
            // labelIcons
            // 
            resources.ApplyResources(this.labelIcons, "labelIcons");
            this.labelIcons.Name = "labelIcons";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelSDK
            // 
            resources.ApplyResources(this.labelSDK, "labelSDK");
            this.labelSDK.Name = "labelSDK";
            // 
            // labelLocation
            // 
            resources.ApplyResources(this.labelLocation, "labelLocation");
            this.labelLocation.Name = "labelLocation";
            // 
            // SplashView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(239, 235, 239);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.labelDownloading);
            this.Controls.Add(this.labelSDK);
            this.Controls.Add(this.labelIcons);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelTitle);
            this.Name = "SplashView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SplashView_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SplashView_Closing);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// An empty path means there is nothing to import. A null path passed to the constructor
        /// would make filePath.Length throw in timer_Tick.
        /// </summary>
        private string filePath = String.Empty;

        public SplashView(string filePath)
        {
            InitializeComponent();
            CustomInitializeComponent(filePath);
        }

        private void CustomInitializeComponent(string path)
        {
            pictureBox1.Image = Resources.CommonImages.accept_page_big;
            pictureBox.Image = Resources.CommonImages.insert_to_shopping_cart_big;

            filePath = path;

            labelVersion.Font = labelIcons.Font = labelSDK.Font = labelLocation.Font = new Font("Helvetica Neue OTS", 9, FontStyle.Regular);
            labelTitle.Font = new Font("Helvetica Neue OTS", 22, FontStyle.Bold);
            labelDownloading.Font = new Font("Helvetica Neue OTS", 10, FontStyle.Regular);
            labelCopyright.Font = new Font("Helvetica Neue OTS", 11, FontStyle.Regular);                                                
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Disposing the timer first stops it, so this start-up work runs only once instead of
            // every second.
            timer.Dispose();

            // Importar
            if (filePath.Length > 0  &&
                ManilaMessageBoxHelper.MessageBoxShow(
                TextUI.Synchronize,
                TextUI.SynchronizeQuestion,
                TextUI.Yes,
                TextUI.No) == ManilaMessageBoxHelper.Result.Option0)
            {
                // The import runs only when a path was given and the user answers Yes.
                Cursor.Current = Cursors.WaitCursor;
                var import = ApplicationRoot.Container.Resolve<ImportPresenter>();
                import.ImportData(filePath);
                Cursor.Current = Cursors.Default;
            }

            // Datos de demo
            var demo = ApplicationRoot.Container.Resolve<DemoPresenter>();
            // The demo question comes after any import, so data brought in by the import is
            // counted by IsEmptyData.
            if (demo.IsEmptyData() &&
            ManilaMessageBoxHelper.MessageBoxShow(
            TextUI.Demo,
            TextUI.DemoQuery,
            TextUI.Yes,
            TextUI.No) == ManilaMessageBoxHelper.Result.Option0)
            {
                Cursor.Current = Cursors.WaitCursor;
                demo.GenerateData();
                Cursor.Current = Cursors.Default;
            }

            // The integrity check runs on every start, after both import and demo data, so it also
            // covers what they added.
            Cursor.Current = Cursors.WaitCursor;

            // Comprobar constraints e incluir las relaciones que falten
            ApplicationRoot.CheckRepositoryIntegrity();

            Navigator.Current.Navigate<IProductsToBuyView>();
            // The splash is hidden rather than closed, because closing it triggers
            // SplashView_Closing, which exits the application.
            this.Hide();

            Cursor.Current = Cursors.Default;
        }

        private void SplashView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Any close of the splash ends the whole application, not just this form.
            Presenters.PresenterBase.Exit();
            Cursor.Current = Cursors.Default;
        }

        private void SplashView_Load(object sender, EventArgs e)
        {
            timer.Enabled = true;
        }        
    }
}
