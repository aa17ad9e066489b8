namespace Autodesk.Precast.UI.Config
{
    partial class ItUserControlDimLinesDistances
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpDimLinesDist;
        private ItUserControlLabelTextBox lblTextBoxDim2Dim;
        private ItUserControlLabelTextBox lblTextBoxDim2Ref;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlDimLinesDistances));
            this.grpDimLinesDist = new System.Windows.Forms.GroupBox();
            this.lblTextBoxDim2Dim = new ItUserControlLabelTextBox();
            this.lblTextBoxDim2Ref = new ItUserControlLabelTextBox();
            this.grpDimLinesDist.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDimLinesDist
            // 
            this.grpDimLinesDist.Controls.Add(this.lblTextBoxDim2Dim);
            this.grpDimLinesDist.Controls.Add(this.lblTextBoxDim2Ref);
            resources.ApplyResources(this.grpDimLinesDist, "grpDimLinesDist");
            this.grpDimLinesDist.Name = "grpDimLinesDist";
            this.grpDimLinesDist.TabStop = false;
            // 
            // lblTextBoxDim2Dim
            // 
            resources.ApplyResources(this.lblTextBoxDim2Dim, "lblTextBoxDim2Dim");
            this.lblTextBoxDim2Dim._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.lblTextBoxDim2Dim.EnabledTextBox = true;
            this.lblTextBoxDim2Dim.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.lblTextBoxDim2Dim.ErrorForeColor = System.Drawing.Color.Black;
            this.lblTextBoxDim2Dim.Label = "labelText";
            this.lblTextBoxDim2Dim.MaxLength = 32767;
            this.lblTextBoxDim2Dim.Name = "lblTextBoxDim2Dim";
            this.lblTextBoxDim2Dim.NameTextBox = "textBoxToValidate";
            this.lblTextBoxDim2Dim.StringValue = "textBox2Validate";
            this.lblTextBoxDim2Dim.TextBoxSize = 100;
            this.lblTextBoxDim2Dim.VisibleTextBox = true;
            // 
            // lblTextBoxDim2Ref
            // 
            resources.ApplyResources(this.lblTextBoxDim2Ref, "lblTextBoxDim2Ref");
            this.lblTextBoxDim2Ref._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.lblTextBoxDim2Ref.EnabledTextBox = true;
            this.lblTextBoxDim2Ref.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.lblTextBoxDim2Ref.ErrorForeColor = System.Drawing.Color.Black;
            this.lblTextBoxDim2Ref.Label = "labelText";
            this.lblTextBoxDim2Ref.MaxLength = 32767;
            this.lblTextBoxDim2Ref.Name = "lblTextBoxDim2Ref";
            this.lblTextBoxDim2Ref.NameTextBox = "textBoxToValidate";
            this.lblTextBoxDim2Ref.StringValue = "textBox2Validate";
            this.lblTextBoxDim2Ref.TextBoxSize = 100;
            this.lblTextBoxDim2Ref.VisibleTextBox = true;
            // 
            // ItUserControlDimLinesDistances
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDimLinesDist);
            this.Name = "ItUserControlDimLinesDistances";
            this.grpDimLinesDist.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
