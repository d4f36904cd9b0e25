namespace CarroDeLaCompra.Views.Recipes
{
  partial class RecipeDetailForm
  {
    protected CarroDeLaCompra.Views.Common.PriceUserControl priceUserControl;
    protected CarroDeLaCompra.Views.Common.NoteUserControl noteUserControl;
    private CarroDeLaCompra.Views.Common.NumericKeyboardSIP numericKeyboardSIP;
    protected Microsoft.WindowsCE.Forms.InputPanel inputPanel;
    protected System.ComponentModel.IContainer components;

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecipeDetailForm));
      priceUserControl = new CarroDeLaCompra.Views.Common.PriceUserControl();
      noteUserControl = new CarroDeLaCompra.Views.Common.NoteUserControl();
      numericKeyboardSIP = new CarroDeLaCompra.Views.Common.NumericKeyboardSIP();
      inputPanel = new Microsoft.WindowsCE.Forms.InputPanel(components);
      SuspendLayout();
      // 
      // priceUserControl
      // 
      resources.ApplyResources(priceUserControl, "priceUserControl");
      priceUserControl.BackColor = System.Drawing.Color.FromArgb(239, 235, 239);
      priceUserControl.Name = "priceUserControl";
      priceUserControl.NumericKeyboardSIP = null;
      priceUserControl.Price = 0D;
      priceUserControl.Quantity = 0D;
      priceUserControl.MouseDown += new System.Windows.Forms.MouseEventHandler(hideInputPanel_MouseDown);
      // 
      // noteUserControl
      // 
      resources.ApplyResources(noteUserControl, "noteUserControl");
      noteUserControl.BackColor = System.Drawing.Color.FromArgb(239, 235, 239);
      noteUserControl.InputPanelHeight = 0;
      noteUserControl.Name = "noteUserControl";
      noteUserControl.MouseDown += new System.Windows.Forms.MouseEventHandler(hideInputPanel_MouseDown);
      // 
      // numericKeyboardSIP
      // 
      resources.ApplyResources(numericKeyboardSIP, "numericKeyboardSIP");
      numericKeyboardSIP.ForeColor = System.Drawing.Color.FromArgb(82, 82, 82);
      numericKeyboardSIP.Name = "numericKeyboardSIP";
      // 
      // inputPanel
      // 
      inputPanel.EnabledChanged += new System.EventHandler(inputPanel_EnabledChanged);
      // 
      // RecipeDetailForm
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      resources.ApplyResources(this, "$this");
      Controls.Add(numericKeyboardSIP);
      Controls.Add(noteUserControl);
      Controls.Add(priceUserControl);
      Name = "RecipeDetailForm";
      MouseDown += new System.Windows.Forms.MouseEventHandler(hideInputPanel_MouseDown);
      Controls.SetChildIndex(priceUserControl, 0);
      Controls.SetChildIndex(noteUserControl, 0);
      Controls.SetChildIndex(manilaHeader, 0);
      Controls.SetChildIndex(pictureBox, 0);
      Controls.SetChildIndex(numericKeyboardSIP, 0);
      ResumeLayout(false);
    }
  }
}
