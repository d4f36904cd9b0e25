namespace CarroDeLaCompra.Views.Common
{
	partial class StatisticsUserControl
	{
		/// <summary> 
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de componentes

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsUserControl));
            this.labelLastMonthQuantity = new System.Windows.Forms.Label();
            this.labelLastWeekQuantity = new System.Windows.Forms.Label();
            this.labelLastMonth = new System.Windows.Forms.Label();
            this.labelLastWeek = new System.Windows.Forms.Label();
            this.separatorStatistic = new CarroDeLaCompra.Views.Common.ManilaSeparatorProduct();
            this.SuspendLayout();
            // 
            // labelLastMonthQuantity
            // 
            resources.ApplyResources(this.labelLastMonthQuantity, "labelLastMonthQuantity");
            this.labelLastMonthQuantity.Name = "labelLastMonthQuantity";
            // 
            // labelLastWeekQuantity
            // 
            resources.ApplyResources(this.labelLastWeekQuantity, "labelLastWeekQuantity");
            this.labelLastWeekQuantity.Name = "labelLastWeekQuantity";
            // 
            // labelLastMonth
            // 
            resources.ApplyResources(this.labelLastMonth, "labelLastMonth");
            this.labelLastMonth.Name = "labelLastMonth";
            // 
            // labelLastWeek
            // 
            resources.ApplyResources(this.labelLastWeek, "labelLastWeek");
            this.labelLastWeek.Name = "labelLastWeek";
            // 
            // separatorStatistic
            // 
            resources.ApplyResources(this.separatorStatistic, "separatorStatistic");
            this.separatorStatistic.BackColor = System.Drawing.SystemColors.Control;
            this.separatorStatistic.Name = "separatorStatistic";
            // 
            // StatisticsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(239)))));
            this.Controls.Add(this.labelLastMonthQuantity);
            this.Controls.Add(this.labelLastWeekQuantity);
            this.Controls.Add(this.labelLastMonth);
            this.Controls.Add(this.labelLastWeek);
            this.Controls.Add(this.separatorStatistic);
            this.Name = "StatisticsUserControl";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StatisticsUserControl_MouseDown);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelLastMonthQuantity;
		private System.Windows.Forms.Label labelLastWeekQuantity;
		private System.Windows.Forms.Label labelLastMonth;
		private System.Windows.Forms.Label labelLastWeek;
        private ManilaSeparatorProduct separatorStatistic;
    }
}
