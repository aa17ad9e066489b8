namespace Autodesk.Precast.UI.Config
{
    partial class ItUserControlShopDrawing
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblCenterofGravity;
        private CustomComboBox cboCenterOfGravity;
        private ItUserControlDimLineDescription itUserControlDimLineDescription;
        private ItUserControlDimLinesDistances itUserControlDimLinesDistances;
        private System.Windows.Forms.Label lblTemplate;
        private CustomComboBox cboTemplateSheet;
        private CustomComboBox cboDimensionTypes;
        private System.Windows.Forms.Label lblDimensionType;
        private CustomComboBox cboTemplateSheetType;
        private CustomComboBox cboCenterOfGravityType;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlShopDrawing));
            this.lblCenterofGravity = new System.Windows.Forms.Label();
            this.cboCenterOfGravity = new CustomComboBox();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.cboTemplateSheet = new CustomComboBox();
            this.cboDimensionTypes = new CustomComboBox();
            this.lblDimensionType = new System.Windows.Forms.Label();
            this.itUserControlDimLineDescription = new ItUserControlDimLineDescription();
            this.itUserControlDimLinesDistances = new ItUserControlDimLinesDistances();
            this.cboTemplateSheetType = new CustomComboBox();
            this.cboCenterOfGravityType = new CustomComboBox();
            this.SuspendLayout();
            // 
            // lblCenterofGravity
            // 
            resources.ApplyResources(this.lblCenterofGravity, "lblCenterofGravity");
            this.lblCenterofGravity.Name = "lblCenterofGravity";
            // 
            // cboCenterOfGravity
            // 
            this.cboCenterOfGravity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCenterOfGravity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCenterOfGravity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCenterOfGravity.FormattingEnabled = true;
            resources.ApplyResources(this.cboCenterOfGravity, "cboCenterOfGravity");
            this.cboCenterOfGravity.Name = "cboCenterOfGravity";
            this.cboCenterOfGravity.SelectedIndexChanged += new System.EventHandler(this.OnCoGSelectedIndexChanged);
            // 
            // lblTemplate
            // 
            resources.ApplyResources(this.lblTemplate, "lblTemplate");
            this.lblTemplate.Name = "lblTemplate";
            // 
            // cboTemplateSheet
            // 
            this.cboTemplateSheet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTemplateSheet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTemplateSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplateSheet.FormattingEnabled = true;
            resources.ApplyResources(this.cboTemplateSheet, "cboTemplateSheet");
            this.cboTemplateSheet.Name = "cboTemplateSheet";
            this.cboTemplateSheet.SelectedIndexChanged += new System.EventHandler(this.OnTemplateSelectedIndexChanged);
            // 
            // cboDimensionTypes
            // 
            this.cboDimensionTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimensionTypes.FormattingEnabled = true;
            resources.ApplyResources(this.cboDimensionTypes, "cboDimensionTypes");
            this.cboDimensionTypes.Name = "cboDimensionTypes";
            // 
            // lblDimensionType
            // 
            resources.ApplyResources(this.lblDimensionType, "lblDimensionType");
            this.lblDimensionType.Name = "lblDimensionType";
            // 
            // itUserControlDimLineDescription
            // 
            resources.ApplyResources(this.itUserControlDimLineDescription, "itUserControlDimLineDescription");
            this.itUserControlDimLineDescription.Name = "itUserControlDimLineDescription";
            // 
            // itUserControlDimLinesDistances
            // 
            this.itUserControlDimLinesDistances.ErrorBackColor = System.Drawing.Color.FromArgb(247, 130, 132);
            this.itUserControlDimLinesDistances.ErrorForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.itUserControlDimLinesDistances, "itUserControlDimLinesDistances");
            this.itUserControlDimLinesDistances.Name = "itUserControlDimLinesDistances";
            // 
            // cboTemplateSheetType
            // 
            this.cboTemplateSheetType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTemplateSheetType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTemplateSheetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplateSheetType.FormattingEnabled = true;
            resources.ApplyResources(this.cboTemplateSheetType, "cboTemplateSheetType");
            this.cboTemplateSheetType.Name = "cboTemplateSheetType";
            // 
            // cboCenterOfGravityType
            // 
            this.cboCenterOfGravityType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCenterOfGravityType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCenterOfGravityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCenterOfGravityType.FormattingEnabled = true;
            resources.ApplyResources(this.cboCenterOfGravityType, "cboCenterOfGravityType");
            this.cboCenterOfGravityType.Name = "cboCenterOfGravityType";
            // 
            // ItUserControlShopDrawing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboCenterOfGravityType);
            this.Controls.Add(this.cboTemplateSheetType);
            this.Controls.Add(this.cboDimensionTypes);
            this.Controls.Add(this.lblDimensionType);
            this.Controls.Add(this.lblCenterofGravity);
            this.Controls.Add(this.cboCenterOfGravity);
            this.Controls.Add(this.itUserControlDimLineDescription);
            this.Controls.Add(this.itUserControlDimLinesDistances);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.cboTemplateSheet);
            this.Name = "ItUserControlShopDrawing";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
