namespace Autodesk.Precast.UI.Config
{
    partial class ItUserControlDimLineDescription
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxDimLineDescription;
        private ItUserControlLabelTextBox itUserControlExtents;
        private ItUserControlLabelTextBox itUserControlOutline;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlDimLineDescription));
            this.groupBoxDimLineDescription = new System.Windows.Forms.GroupBox();
            this.itUserControlOutline = new ItUserControlLabelTextBox();
            this.itUserControlExtents = new ItUserControlLabelTextBox();
            this.groupBoxDimLineDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDimLineDescription
            // 
            this.groupBoxDimLineDescription.Controls.Add(this.itUserControlOutline);
            this.groupBoxDimLineDescription.Controls.Add(this.itUserControlExtents);
            resources.ApplyResources(this.groupBoxDimLineDescription, "groupBoxDimLineDescription");
            this.groupBoxDimLineDescription.Name = "groupBoxDimLineDescription";
            this.groupBoxDimLineDescription.TabStop = false;
            // 
            // itUserControlOutline
            // 
            resources.ApplyResources(this.itUserControlOutline, "itUserControlOutline");
            this.itUserControlOutline._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
            this.itUserControlOutline.EnabledTextBox = true;
            this.itUserControlOutline.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlOutline.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlOutline.Label = "labelText";
            this.itUserControlOutline.MaxLength = 32767;
            this.itUserControlOutline.Name = "itUserControlOutline";
            this.itUserControlOutline.NameTextBox = "textBoxToValidate";
            this.itUserControlOutline.TextBoxSize = 100;
            this.itUserControlOutline.VisibleTextBox = true;
            // 
            // itUserControlExtents
            // 
            resources.ApplyResources(this.itUserControlExtents, "itUserControlExtents");
            this.itUserControlExtents._ValueUnitType = UiValidator.UiUnitType.UT_Custom;
            this.itUserControlExtents.EnabledTextBox = true;
            this.itUserControlExtents.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlExtents.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlExtents.Label = "labelText";
            this.itUserControlExtents.MaxLength = 32767;
            this.itUserControlExtents.Name = "itUserControlExtents";
            this.itUserControlExtents.NameTextBox = "textBoxToValidate";
            this.itUserControlExtents.TextBoxSize = 100;
            this.itUserControlExtents.VisibleTextBox = true;
            // 
            // ItUserControlDimLineDescription
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDimLineDescription);
            this.Name = "ItUserControlDimLineDescription";
            this.groupBoxDimLineDescription.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
