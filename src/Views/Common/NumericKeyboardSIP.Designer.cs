namespace CarroDeLaCompra.Views.Common
{
	partial class NumericKeyboardSIP
	{
		/// <summary> 
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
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
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.ButtonLeft = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button3 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button2 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button1 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ButtonRight = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button6 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button5 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button4 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.ButtonDel = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button9 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button8 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button7 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ButtonEnter = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.ButtonEmpty = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.Button0 = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.ButtonDecimal = new MichyPrima.ManilaDotNetSDK.ManilaButton();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
			this.panel1.Controls.Add(this.ButtonLeft);
			this.panel1.Controls.Add(this.Button3);
			this.panel1.Controls.Add(this.Button2);
			this.panel1.Controls.Add(this.Button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 32);
			// 
			// ButtonLeft
			// 
			this.ButtonLeft.Location = new System.Drawing.Point(180, 3);
			this.ButtonLeft.Name = "ButtonLeft";
			this.ButtonLeft.Size = new System.Drawing.Size(57, 29);
			this.ButtonLeft.TabIndex = 3;
			this.ButtonLeft.Text = "<";
			this.ButtonLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonLeft_MouseDown);
			// 
			// Button3
			// 
			this.Button3.Location = new System.Drawing.Point(121, 3);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(57, 29);
			this.Button3.TabIndex = 2;
			this.Button3.Text = "3";
			this.Button3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button3_MouseDown);
			// 
			// Button2
			// 
			this.Button2.Location = new System.Drawing.Point(62, 3);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(57, 29);
			this.Button2.TabIndex = 1;
			this.Button2.Text = "2";
			this.Button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button2_MouseDown);
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(3, 3);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(57, 29);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "1";
			this.Button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button1_MouseDown);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
			this.panel2.Controls.Add(this.ButtonRight);
			this.panel2.Controls.Add(this.Button6);
			this.panel2.Controls.Add(this.Button5);
			this.panel2.Controls.Add(this.Button4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 32);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(240, 32);
			// 
			// ButtonRight
			// 
			this.ButtonRight.Location = new System.Drawing.Point(180, 2);
			this.ButtonRight.Name = "ButtonRight";
			this.ButtonRight.Size = new System.Drawing.Size(57, 29);
			this.ButtonRight.TabIndex = 7;
			this.ButtonRight.Text = ">";
			this.ButtonRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonRight_MouseDown);
			// 
			// Button6
			// 
			this.Button6.Location = new System.Drawing.Point(121, 2);
			this.Button6.Name = "Button6";
			this.Button6.Size = new System.Drawing.Size(57, 29);
			this.Button6.TabIndex = 6;
			this.Button6.Text = "6";
			this.Button6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button6_MouseDown);
			// 
			// Button5
			// 
			this.Button5.Location = new System.Drawing.Point(62, 2);
			this.Button5.Name = "Button5";
			this.Button5.Size = new System.Drawing.Size(57, 29);
			this.Button5.TabIndex = 5;
			this.Button5.Text = "5";
			this.Button5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button5_MouseDown);
			// 
			// Button4
			// 
			this.Button4.Location = new System.Drawing.Point(3, 2);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(57, 29);
			this.Button4.TabIndex = 4;
			this.Button4.Text = "4";
			this.Button4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button4_MouseDown);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
			this.panel3.Controls.Add(this.ButtonDel);
			this.panel3.Controls.Add(this.Button9);
			this.panel3.Controls.Add(this.Button8);
			this.panel3.Controls.Add(this.Button7);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 64);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(240, 32);
			// 
			// ButtonDel
			// 
			this.ButtonDel.Location = new System.Drawing.Point(180, 1);
			this.ButtonDel.Name = "ButtonDel";
			this.ButtonDel.Size = new System.Drawing.Size(57, 29);
			this.ButtonDel.TabIndex = 7;
			this.ButtonDel.Text = "Del";
			this.ButtonDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonDel_MouseDown);
			// 
			// Button9
			// 
			this.Button9.Location = new System.Drawing.Point(121, 1);
			this.Button9.Name = "Button9";
			this.Button9.Size = new System.Drawing.Size(57, 29);
			this.Button9.TabIndex = 9;
			this.Button9.Text = "9";
			this.Button9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button9_MouseDown);
			// 
			// Button8
			// 
			this.Button8.Location = new System.Drawing.Point(62, 1);
			this.Button8.Name = "Button8";
			this.Button8.Size = new System.Drawing.Size(57, 29);
			this.Button8.TabIndex = 8;
			this.Button8.Text = "8";
			this.Button8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button8_MouseDown);
			// 
			// Button7
			// 
			this.Button7.Location = new System.Drawing.Point(3, 1);
			this.Button7.Name = "Button7";
			this.Button7.Size = new System.Drawing.Size(57, 29);
			this.Button7.TabIndex = 7;
			this.Button7.Text = "7";
			this.Button7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button7_MouseDown);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
			this.panel4.Controls.Add(this.ButtonEnter);
			this.panel4.Controls.Add(this.ButtonEmpty);
			this.panel4.Controls.Add(this.Button0);
			this.panel4.Controls.Add(this.ButtonDecimal);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 96);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(240, 32);
			// 
			// ButtonEnter
			// 
			this.ButtonEnter.Location = new System.Drawing.Point(180, 0);
			this.ButtonEnter.Name = "ButtonEnter";
			this.ButtonEnter.Size = new System.Drawing.Size(57, 29);
			this.ButtonEnter.TabIndex = 7;
			this.ButtonEnter.Text = "Enter";
			this.ButtonEnter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonEnter_MouseDown);
			// 
			// ButtonEmpty
			// 
			this.ButtonEmpty.Enabled = false;
			this.ButtonEmpty.Location = new System.Drawing.Point(121, 0);
			this.ButtonEmpty.Name = "ButtonEmpty";
			this.ButtonEmpty.Size = new System.Drawing.Size(57, 29);
			this.ButtonEmpty.TabIndex = 6;
			this.ButtonEmpty.Text = " ";
			// 
			// Button0
			// 
			this.Button0.Location = new System.Drawing.Point(62, 0);
			this.Button0.Name = "Button0";
			this.Button0.Size = new System.Drawing.Size(57, 29);
			this.Button0.TabIndex = 0;
			this.Button0.Text = "0";
			this.Button0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button0_MouseDown);
			// 
			// ButtonDecimal
			// 
			this.ButtonDecimal.Location = new System.Drawing.Point(3, 0);
			this.ButtonDecimal.Name = "ButtonDecimal";
			this.ButtonDecimal.Size = new System.Drawing.Size(57, 29);
			this.ButtonDecimal.TabIndex = 4;
			this.ButtonDecimal.Text = ",";
			this.ButtonDecimal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonDecimal_MouseDown);
			// 
			// NumericKeyboardSIP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
			this.Name = "NumericKeyboardSIP";
			this.Size = new System.Drawing.Size(240, 128);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private MichyPrima.ManilaDotNetSDK.ManilaButton ButtonLeft;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button3;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button2;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private MichyPrima.ManilaDotNetSDK.ManilaButton ButtonRight;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button6;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button5;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button4;
		private MichyPrima.ManilaDotNetSDK.ManilaButton ButtonDel;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button9;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button8;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button7;
		private MichyPrima.ManilaDotNetSDK.ManilaButton ButtonEnter;
		private MichyPrima.ManilaDotNetSDK.ManilaButton ButtonEmpty;
		private MichyPrima.ManilaDotNetSDK.ManilaButton Button0;
		private MichyPrima.ManilaDotNetSDK.ManilaButton ButtonDecimal;
	}
}
