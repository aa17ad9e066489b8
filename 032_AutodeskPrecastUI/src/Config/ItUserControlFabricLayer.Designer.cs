namespace Autodesk.Precast.UI.Config
{
    partial class ItUserControlFabricLayer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlFabricLayer));
            this.panelFabricLayer = new System.Windows.Forms.Panel();
            this.lblShell = new System.Windows.Forms.Label();
            this.lblMeshTransverseOffset = new System.Windows.Forms.Label();
            this.lblMeshLongitudinalOffset = new System.Windows.Forms.Label();
            this.itUserControlTop = new ItUserControlLabelTextBox();
            this.itUserControlEnd = new ItUserControlLabelTextBox();
            this.itUserControlBottom = new ItUserControlLabelTextBox();
            this.itUserControlStart = new ItUserControlLabelTextBox();
            this.itUserControlSideways = new ItUserControlLabelTextBox();
            this.cboShell = new CustomComboBox();
            this.cboFabricType = new CustomComboBox();
            this.lblFabricType = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.cboPosition = new CustomComboBox();
            this.panelFabricLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFabricLayer
            // 
            this.panelFabricLayer.Controls.Add(this.lblShell);
            this.panelFabricLayer.Controls.Add(this.lblMeshTransverseOffset);
            this.panelFabricLayer.Controls.Add(this.lblMeshLongitudinalOffset);
            this.panelFabricLayer.Controls.Add(this.itUserControlTop);
            this.panelFabricLayer.Controls.Add(this.itUserControlEnd);
            this.panelFabricLayer.Controls.Add(this.itUserControlBottom);
            this.panelFabricLayer.Controls.Add(this.itUserControlStart);
            this.panelFabricLayer.Controls.Add(this.itUserControlSideways);
            this.panelFabricLayer.Controls.Add(this.cboShell);
            this.panelFabricLayer.Controls.Add(this.cboFabricType);
            this.panelFabricLayer.Controls.Add(this.lblFabricType);
            this.panelFabricLayer.Controls.Add(this.lblPosition);
            this.panelFabricLayer.Controls.Add(this.cboPosition);
            resources.ApplyResources(this.panelFabricLayer, "panelFabricLayer");
            this.panelFabricLayer.Name = "panelFabricLayer";
            // 
            // lblShell
            // 
            resources.ApplyResources(this.lblShell, "lblShell");
            this.lblShell.Name = "lblShell";
            // 
            // lblMeshTransverseOffset
            // 
            resources.ApplyResources(this.lblMeshTransverseOffset, "lblMeshTransverseOffset");
            this.lblMeshTransverseOffset.Name = "lblMeshTransverseOffset";
            // 
            // lblMeshLongitudinalOffset
            // 
            resources.ApplyResources(this.lblMeshLongitudinalOffset, "lblMeshLongitudinalOffset");
            this.lblMeshLongitudinalOffset.Name = "lblMeshLongitudinalOffset";
            // 
            // itUserControlTop
            // 
            resources.ApplyResources(this.itUserControlTop, "itUserControlTop");
            this.itUserControlTop._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlTop.DoubleValue = 0D;
            this.itUserControlTop.EnabledTextBox = true;
            this.itUserControlTop.IntegerValue = 0;
            this.itUserControlTop.Label = "labelText";
            this.itUserControlTop.Name = "itUserControlTop";
            this.itUserControlTop.StringValue = "";
            this.itUserControlTop.VisibleTextBox = true;
            // 
            // itUserControlEnd
            // 
            resources.ApplyResources(this.itUserControlEnd, "itUserControlEnd");
            this.itUserControlEnd._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlEnd.DoubleValue = 0D;
            this.itUserControlEnd.EnabledTextBox = true;
            this.itUserControlEnd.IntegerValue = 0;
            this.itUserControlEnd.Label = "labelText";
            this.itUserControlEnd.Name = "itUserControlEnd";
            this.itUserControlEnd.StringValue = "";
            this.itUserControlEnd.VisibleTextBox = true;
            // 
            // itUserControlBottom
            // 
            resources.ApplyResources(this.itUserControlBottom, "itUserControlBottom");
            this.itUserControlBottom._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlBottom.DoubleValue = 0D;
            this.itUserControlBottom.EnabledTextBox = true;
            this.itUserControlBottom.IntegerValue = 0;
            this.itUserControlBottom.Label = "labelText";
            this.itUserControlBottom.Name = "itUserControlBottom";
            this.itUserControlBottom.StringValue = "";
            this.itUserControlBottom.VisibleTextBox = true;
            // 
            // itUserControlStart
            // 
            resources.ApplyResources(this.itUserControlStart, "itUserControlStart");
            this.itUserControlStart._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlStart.DoubleValue = 0D;
            this.itUserControlStart.EnabledTextBox = true;
            this.itUserControlStart.IntegerValue = 0;
            this.itUserControlStart.Label = "labelText";
            this.itUserControlStart.Name = "itUserControlStart";
            this.itUserControlStart.StringValue = "";
            this.itUserControlStart.VisibleTextBox = true;
            // 
            // itUserControlSideways
            // 
            resources.ApplyResources(this.itUserControlSideways, "itUserControlSideways");
            this.itUserControlSideways._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Cover;
            this.itUserControlSideways.DoubleValue = 0D;
            this.itUserControlSideways.EnabledTextBox = true;
            this.itUserControlSideways.IntegerValue = 0;
            this.itUserControlSideways.Label = "Cover Offset";
            this.itUserControlSideways.Name = "itUserControlSideways";
            this.itUserControlSideways.StringValue = "";
            this.itUserControlSideways.VisibleTextBox = true;
            // 
            // cboShell
            // 
            this.cboShell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShell.FormattingEnabled = true;
            this.cboShell.Items.AddRange(new object[] {
            resources.GetString("cboShell.Items"),
            resources.GetString("cboShell.Items1"),
            resources.GetString("cboShell.Items2")});
            resources.ApplyResources(this.cboShell, "cboShell");
            this.cboShell.Name = "cboShell";
            // 
            // cboFabricType
            // 
            this.cboFabricType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFabricType.FormattingEnabled = true;
            resources.ApplyResources(this.cboFabricType, "cboFabricType");
            this.cboFabricType.Name = "cboFabricType";
            // 
            // lblFabricType
            // 
            resources.ApplyResources(this.lblFabricType, "lblFabricType");
            this.lblFabricType.Name = "lblFabricType";
            // 
            // lblPosition
            // 
            resources.ApplyResources(this.lblPosition, "lblPosition");
            this.lblPosition.Name = "lblPosition";
            // 
            // cboPosition
            // 
            this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPosition.FormattingEnabled = true;
            this.cboPosition.Items.AddRange(new object[] {
            resources.GetString("cboPosition.Items"),
            resources.GetString("cboPosition.Items1"),
            resources.GetString("cboPosition.Items2")});
            resources.ApplyResources(this.cboPosition, "cboPosition");
            this.cboPosition.Name = "cboPosition";
            // 
            // ItUserControlFabricLayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFabricLayer);
            this.Name = "ItUserControlFabricLayer";
            this.panelFabricLayer.ResumeLayout(false);
            this.panelFabricLayer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelFabricLayer;
        private CustomComboBox cboFabricType;
        private System.Windows.Forms.Label lblFabricType;
        private System.Windows.Forms.Label lblPosition;
        private CustomComboBox cboPosition;
        private System.Windows.Forms.Label lblMeshTransverseOffset;
        private System.Windows.Forms.Label lblMeshLongitudinalOffset;
        private ItUserControlLabelTextBox itUserControlStart;
        private ItUserControlLabelTextBox itUserControlEnd;
        private ItUserControlLabelTextBox itUserControlBottom;
        private ItUserControlLabelTextBox itUserControlTop;
        private ItUserControlLabelTextBox itUserControlSideways;
        private System.Windows.Forms.Label lblShell;
        private CustomComboBox cboShell;
    }
}
