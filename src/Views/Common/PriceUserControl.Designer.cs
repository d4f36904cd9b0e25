namespace CarroDeLaCompra.Views.Common
{
    partial class PriceUserControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceUserControl));
            this.labelUnit = new System.Windows.Forms.Label();
            this.labelMultiply = new System.Windows.Forms.Label();
            this.labelPriceTotal = new System.Windows.Forms.Label();
            this.labelCurrency = new System.Windows.Forms.Label();
            this.labelPriceTotalCurrency = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.panelMarket = new System.Windows.Forms.Panel();
            this.panelBackColor = new System.Windows.Forms.Panel();
            this.textBoxPrice = new NumericTextBox();
            this.textBoxQuantity = new NumericTextBox();
            this.separatorPrice = new ManilaSeparatorProduct();
            this.SuspendLayout();
            // 
            // labelUnit
            // 
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Name = "labelUnit";
            // 
            // labelMultiply
            // 
            resources.ApplyResources(this.labelMultiply, "labelMultiply");
            this.labelMultiply.Name = "labelMultiply";
            // 
            // labelPriceTotal
            // 
            resources.ApplyResources(this.labelPriceTotal, "labelPriceTotal");
            this.labelPriceTotal.Name = "labelPriceTotal";
            // 
            // labelCurrency
            // 
            resources.ApplyResources(this.labelCurrency, "labelCurrency");
            this.labelCurrency.Name = "labelCurrency";
            // 
            // labelPriceTotalCurrency
            // 
            resources.ApplyResources(this.labelPriceTotalCurrency, "labelPriceTotalCurrency");
            this.labelPriceTotalCurrency.Name = "labelPriceTotalCurrency";
            // 
            // labelPrice
            // 
            resources.ApplyResources(this.labelPrice, "labelPrice");
            this.labelPrice.BackColor = System.Drawing.Color.FromArgb(239, 235, 239);
            this.labelPrice.Name = "labelPrice";
            // 
            // labelQuantity
            // 
            resources.ApplyResources(this.labelQuantity, "labelQuantity");
            this.labelQuantity.Name = "labelQuantity";
            // 
            // panelMarket
            // 
            resources.ApplyResources(this.panelMarket, "panelMarket");
            this.panelMarket.BackColor = System.Drawing.Color.FromArgb(239, 235, 239);
            this.panelMarket.Name = "panelMarket";
            // 
            // panelBackColor
            // 
            resources.ApplyResources(this.panelBackColor, "panelBackColor");
            this.panelBackColor.BackColor = System.Drawing.Color.FromArgb(82, 81, 74);
            this.panelBackColor.Name = "panelBackColor";
            // 
            // textBoxPrice
            // 
            resources.ApplyResources(this.textBoxPrice, "textBoxPrice");
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.TabStop = false;
            this.textBoxPrice.TextChanged += new System.EventHandler(this.textBoxNumeric_TextChanged);
            this.textBoxPrice.GotFocus += new System.EventHandler(this.textBoxNumeric_GotFocus);
            this.textBoxPrice.LostFocus += new System.EventHandler(this.textBoxNumeric_LostFocus);
            // 
            // textBoxQuantity
            // 
            resources.ApplyResources(this.textBoxQuantity, "textBoxQuantity");
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.TabStop = false;
            this.textBoxQuantity.TextChanged += new System.EventHandler(this.textBoxNumeric_TextChanged);
            this.textBoxQuantity.GotFocus += new System.EventHandler(this.textBoxNumeric_GotFocus);
            this.textBoxQuantity.LostFocus += new System.EventHandler(this.textBoxNumeric_LostFocus);
            // 
            // separatorPrice
            // 
            resources.ApplyResources(this.separatorPrice, "separatorPrice");
            this.separatorPrice.BackColor = System.Drawing.SystemColors.Control;
            this.separatorPrice.Name = "separatorPrice";
            // 
            // PriceUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(239, 235, 239);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.textBoxQuantity);
            this.Controls.Add(this.separatorPrice);
            this.Controls.Add(this.panelMarket);
            this.Controls.Add(this.labelPriceTotalCurrency);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.labelMultiply);
            this.Controls.Add(this.labelPriceTotal);
            this.Controls.Add(this.labelCurrency);
            this.Controls.Add(this.panelBackColor);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.labelQuantity);
            this.Name = "PriceUserControl";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PriceUserControl_MouseDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label labelMultiply;
        private System.Windows.Forms.Label labelPriceTotal;
        private ManilaSeparatorProduct separatorPrice;
        private System.Windows.Forms.Label labelCurrency;
        private System.Windows.Forms.Label labelPriceTotalCurrency;
        private NumericTextBox textBoxPrice;
        private System.Windows.Forms.Label labelPrice;
        private NumericTextBox textBoxQuantity;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.Panel panelMarket;
        private System.Windows.Forms.Panel panelBackColor;
    }
}
