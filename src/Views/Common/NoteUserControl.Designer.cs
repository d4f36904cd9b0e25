namespace CarroDeLaCompra.Views.Common
{
    partial class NoteUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxNote;
        private ManilaSeparatorProduct separatorNote;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteUserControl));
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.separatorNote = new ManilaSeparatorProduct();
            this.SuspendLayout();
            // 
            // textBoxNote
            // 
            resources.ApplyResources(this.textBoxNote, "textBoxNote");
            this.textBoxNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.GotFocus += new System.EventHandler(this.textBoxNote_GotFocus);
            this.textBoxNote.LostFocus += new System.EventHandler(this.textBoxNote_LostFocus);
            // 
            // separatorNote
            // 
            resources.ApplyResources(this.separatorNote, "separatorNote");
            this.separatorNote.BackColor = System.Drawing.SystemColors.Control;
            this.separatorNote.Name = "separatorNote";
            this.separatorNote.TabStop = false;
            // 
            // NoteUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.separatorNote);
            this.Name = "NoteUserControl";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoteUserControl_MouseDown);
            this.Resize += new System.EventHandler(this.NoteUserControl_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
