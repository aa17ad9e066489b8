namespace Autodesk.Precast.UI.Config
{
    partial class ItUserControlSplitting
    {
        private System.ComponentModel.IContainer components;
        private ItUserControlLabelTextBox itUserControlMinWallLength;
        private ItUserControlLabelTextBox itUserControlMaxWallLength;
        private ItUserControlLabelTextBox itUserControlMinWallHeight;
        private ItUserControlLabelTextBox itUserControlMaxWallHeight;
        private ItUserControlLabelTextBox itUserControlMaxWeight;
        private ItUserControlLabelTextBox itUserControlGapWidth;
        public ItUserControlLabelTextBox itUserControlGapHeight;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlSplitting));
            this.itUserControlMinWallLength = new ItUserControlLabelTextBox();
            this.itUserControlMaxWallLength = new ItUserControlLabelTextBox();
            this.itUserControlMinWallHeight = new ItUserControlLabelTextBox();
            this.itUserControlMaxWallHeight = new ItUserControlLabelTextBox();
            this.itUserControlMaxWeight = new ItUserControlLabelTextBox();
            this.itUserControlGapHeight = new ItUserControlLabelTextBox();
            this.itUserControlGapWidth = new ItUserControlLabelTextBox();
            this.SuspendLayout();
            // 
            // itUserControlMinWallLength
            // 
            resources.ApplyResources(this.itUserControlMinWallLength, "itUserControlMinWallLength");
            this.itUserControlMinWallLength._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinWallLength.EnabledTextBox = true;
            this.itUserControlMinWallLength.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlMinWallLength.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMinWallLength.Label = "labelText";
            this.itUserControlMinWallLength.MaxLength = 32767;
            this.itUserControlMinWallLength.Name = "itUserControlMinWallLength";
            this.itUserControlMinWallLength.NameTextBox = "textBoxToValidate";
            this.itUserControlMinWallLength.TextBoxSize = 114;
            this.itUserControlMinWallLength.VisibleTextBox = true;
            // 
            // itUserControlMaxWallLength
            // 
            resources.ApplyResources(this.itUserControlMaxWallLength, "itUserControlMaxWallLength");
            this.itUserControlMaxWallLength._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlMaxWallLength.EnabledTextBox = true;
            this.itUserControlMaxWallLength.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlMaxWallLength.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMaxWallLength.Label = "labelText";
            this.itUserControlMaxWallLength.MaxLength = 32767;
            this.itUserControlMaxWallLength.Name = "itUserControlMaxWallLength";
            this.itUserControlMaxWallLength.NameTextBox = "textBoxToValidate";
            this.itUserControlMaxWallLength.TextBoxSize = 114;
            this.itUserControlMaxWallLength.VisibleTextBox = true;
            // 
            // itUserControlMinWallHeight
            // 
            resources.ApplyResources(this.itUserControlMinWallHeight, "itUserControlMinWallHeight");
            this.itUserControlMinWallHeight._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinWallHeight.EnabledTextBox = true;
            this.itUserControlMinWallHeight.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlMinWallHeight.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMinWallHeight.Label = "labelText";
            this.itUserControlMinWallHeight.MaxLength = 32767;
            this.itUserControlMinWallHeight.Name = "itUserControlMinWallHeight";
            this.itUserControlMinWallHeight.NameTextBox = "textBoxToValidate";
            this.itUserControlMinWallHeight.TextBoxSize = 114;
            this.itUserControlMinWallHeight.VisibleTextBox = true;
            // 
            // itUserControlMaxWallHeight
            // 
            resources.ApplyResources(this.itUserControlMaxWallHeight, "itUserControlMaxWallHeight");
            this.itUserControlMaxWallHeight._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlMaxWallHeight.EnabledTextBox = true;
            this.itUserControlMaxWallHeight.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlMaxWallHeight.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMaxWallHeight.Label = "labelText";
            this.itUserControlMaxWallHeight.MaxLength = 32767;
            this.itUserControlMaxWallHeight.Name = "itUserControlMaxWallHeight";
            this.itUserControlMaxWallHeight.NameTextBox = "textBoxToValidate";
            this.itUserControlMaxWallHeight.TextBoxSize = 114;
            this.itUserControlMaxWallHeight.VisibleTextBox = true;
            // 
            // itUserControlMaxWeight
            // 
            resources.ApplyResources(this.itUserControlMaxWeight, "itUserControlMaxWeight");
            this.itUserControlMaxWeight._ValueUnitType = UiValidator.UiUnitType.UT_Mass;
            this.itUserControlMaxWeight.EnabledTextBox = true;
            this.itUserControlMaxWeight.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlMaxWeight.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMaxWeight.Label = "labelText";
            this.itUserControlMaxWeight.MaxLength = 32767;
            this.itUserControlMaxWeight.Name = "itUserControlMaxWeight";
            this.itUserControlMaxWeight.NameTextBox = "textBoxToValidate";
            this.itUserControlMaxWeight.TextBoxSize = 114;
            this.itUserControlMaxWeight.VisibleTextBox = true;
            // 
            // itUserControlGapHeight
            // 
            resources.ApplyResources(this.itUserControlGapHeight, "itUserControlGapHeight");
            this.itUserControlGapHeight._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlGapHeight.EnabledTextBox = true;
            this.itUserControlGapHeight.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlGapHeight.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlGapHeight.Label = "labelText";
            this.itUserControlGapHeight.MaxLength = 32767;
            this.itUserControlGapHeight.Name = "itUserControlGapHeight";
            this.itUserControlGapHeight.NameTextBox = "textBoxToValidate";
            this.itUserControlGapHeight.TextBoxSize = 114;
            this.itUserControlGapHeight.VisibleTextBox = true;
            // 
            // itUserControlGapWidth
            // 
            resources.ApplyResources(this.itUserControlGapWidth, "itUserControlGapWidth");
            this.itUserControlGapWidth._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlGapWidth.EnabledTextBox = true;
            this.itUserControlGapWidth.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlGapWidth.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlGapWidth.Label = "labelText";
            this.itUserControlGapWidth.MaxLength = 32767;
            this.itUserControlGapWidth.Name = "itUserControlGapWidth";
            this.itUserControlGapWidth.NameTextBox = "textBoxToValidate";
            this.itUserControlGapWidth.TextBoxSize = 114;
            this.itUserControlGapWidth.VisibleTextBox = true;
            // 
            // ItUserControlSplitting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itUserControlMaxWeight);
            this.Controls.Add(this.itUserControlGapWidth);
            this.Controls.Add(this.itUserControlGapHeight);
            this.Controls.Add(this.itUserControlMaxWallHeight);
            this.Controls.Add(this.itUserControlMinWallHeight);
            this.Controls.Add(this.itUserControlMaxWallLength);
            this.Controls.Add(this.itUserControlMinWallLength);
            this.Name = "ItUserControlSplitting";
            this.ResumeLayout(false);
        }
    }
}
