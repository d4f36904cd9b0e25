using System;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using System.Drawing;
using System.ComponentModel;
using Ionic.Zip;

using CarroDeLaCompra.Views.Resources;

namespace CarroDeLaCompra.Views
{
    partial class ManilaForm
    {
        protected IContainer components;
        protected PictureBox pictureBox;
        protected ManilaHeader manilaHeader;

        #region Código generado por el Diseñador de Windows Forms
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.manilaHeader = new ManilaHeader();
            this.SuspendLayout();
			// 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.Transparent;
            this.pictureBox.Location = new Point(10, 1);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(24, 24);
            this.pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // manilaHeader
            // 
            this.manilaHeader.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.manilaHeader.Location = new System.Drawing.Point(0, 0);
            this.manilaHeader.Name = "manilaHeader";
            this.manilaHeader.Size = new System.Drawing.Size(240, 25);
            this.manilaHeader.TextSize = 13F;
            // 
            // ManilaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.manilaHeader);
            this.Name = "ManilaForm";
            this.Activated += new EventHandler(this.Form_Activated);
            this.Closing += new CancelEventHandler(this.Form_Closing);
            this.ResumeLayout(false);           
        }

        #endregion
        #endregion
    }
}
