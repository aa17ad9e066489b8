using Autodesk.Precast.UI;

namespace Autodesk.Precast.UI.Config
{
    partial class ItUserControlGirderLayer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlGirderLayer));
            this.cboPosition = new CustomComboBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblGirderLengthDirection = new System.Windows.Forms.Label();
            this.lblGirderDistributionDirection = new System.Windows.Forms.Label();
            this.itUserControlBottom = new ItUserControlLabelTextBox();
            this.itUserControlTop = new ItUserControlLabelTextBox();
            this.itUserControlEnd = new ItUserControlLabelTextBox();
            this.itUserControlStart = new ItUserControlLabelTextBox();
            this.groupBoxGirderType = new System.Windows.Forms.GroupBox();
            this.lblGdsFamilyType = new System.Windows.Forms.Label();
            this.cboGirderType = new CustomComboBox();
            this.lblFamilyName = new System.Windows.Forms.Label();
            this.cboGirder = new CustomComboBox();
            this.panelGirderLayer = new System.Windows.Forms.Panel();
            this.grpOpeningBehavior = new System.Windows.Forms.GroupBox();
            this.userCtrlOpeningOffsetB = new ItUserControlLabelTextBox();
            this.userCtrlOpeningOffsetA = new ItUserControlLabelTextBox();
            this.chkGirderPassthrough = new System.Windows.Forms.CheckBox();
            this.cboShell = new CustomComboBox();
            this.itUserControlReinfCountDistance = new ItUserControlReinfCountDistance();
            this.grpDoubleWallItems = new System.Windows.Forms.GroupBox();
            this.userCtrlMinimumLength = new ItUserControlLabelTextBox();
            this.userCtrlDistanceToOpening = new ItUserControlLabelTextBox();
            this.lblShell = new System.Windows.Forms.Label();
            this.groupBoxGirderType.SuspendLayout();
            this.panelGirderLayer.SuspendLayout();
            this.grpOpeningBehavior.SuspendLayout();
            this.grpDoubleWallItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboPosition
            // 
            this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPosition.FormattingEnabled = true;
            resources.ApplyResources(this.cboPosition, "cboPosition");
            this.cboPosition.Name = "cboPosition";
            // 
            // lblPosition
            // 
            resources.ApplyResources(this.lblPosition, "lblPosition");
            this.lblPosition.Name = "lblPosition";
            // 
            // lblGirderLengthDirection
            // 
            resources.ApplyResources(this.lblGirderLengthDirection, "lblGirderLengthDirection");
            this.lblGirderLengthDirection.Name = "lblGirderLengthDirection";
            // 
            // lblGirderDistributionDirection
            // 
            resources.ApplyResources(this.lblGirderDistributionDirection, "lblGirderDistributionDirection");
            this.lblGirderDistributionDirection.Name = "lblGirderDistributionDirection";
            // 
            // itUserControlBottom
            // 
            resources.ApplyResources(this.itUserControlBottom, "itUserControlBottom");
            this.itUserControlBottom._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlBottom.EnabledTextBox = true;
            this.itUserControlBottom.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlBottom.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlBottom.Label = "Bottom";
            this.itUserControlBottom.MaxLength = 32767;
            this.itUserControlBottom.Name = "itUserControlBottom";
            this.itUserControlBottom.NameTextBox = "textBoxToValidate";
            this.itUserControlBottom.TextBoxSize = 153;
            this.itUserControlBottom.VisibleTextBox = true;
            // 
            // itUserControlTop
            // 
            resources.ApplyResources(this.itUserControlTop, "itUserControlTop");
            this.itUserControlTop._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlTop.EnabledTextBox = true;
            this.itUserControlTop.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlTop.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlTop.Label = "Top";
            this.itUserControlTop.MaxLength = 32767;
            this.itUserControlTop.Name = "itUserControlTop";
            this.itUserControlTop.NameTextBox = "textBoxToValidate";
            this.itUserControlTop.TextBoxSize = 153;
            this.itUserControlTop.VisibleTextBox = true;
            // 
            // itUserControlEnd
            // 
            resources.ApplyResources(this.itUserControlEnd, "itUserControlEnd");
            this.itUserControlEnd._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlEnd.EnabledTextBox = true;
            this.itUserControlEnd.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlEnd.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlEnd.Label = "End";
            this.itUserControlEnd.MaxLength = 32767;
            this.itUserControlEnd.Name = "itUserControlEnd";
            this.itUserControlEnd.NameTextBox = "textBoxToValidate";
            this.itUserControlEnd.TextBoxSize = 153;
            this.itUserControlEnd.VisibleTextBox = true;
            // 
            // itUserControlStart
            // 
            resources.ApplyResources(this.itUserControlStart, "itUserControlStart");
            this.itUserControlStart._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlStart.EnabledTextBox = true;
            this.itUserControlStart.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlStart.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlStart.Label = "Start";
            this.itUserControlStart.MaxLength = 32767;
            this.itUserControlStart.Name = "itUserControlStart";
            this.itUserControlStart.NameTextBox = "textBoxToValidate";
            this.itUserControlStart.TextBoxSize = 153;
            this.itUserControlStart.VisibleTextBox = true;
            // 
            // groupBoxGirderType
            // 
            this.groupBoxGirderType.Controls.Add(this.lblGdsFamilyType);
            this.groupBoxGirderType.Controls.Add(this.cboGirderType);
            this.groupBoxGirderType.Controls.Add(this.lblFamilyName);
            this.groupBoxGirderType.Controls.Add(this.cboGirder);
            resources.ApplyResources(this.groupBoxGirderType, "groupBoxGirderType");
            this.groupBoxGirderType.Name = "groupBoxGirderType";
            this.groupBoxGirderType.TabStop = false;
            // 
            // lblGdsFamilyType
            // 
            resources.ApplyResources(this.lblGdsFamilyType, "lblGdsFamilyType");
            this.lblGdsFamilyType.Name = "lblGdsFamilyType";
            // 
            // cboGirderType
            // 
            this.cboGirderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGirderType.FormattingEnabled = true;
            resources.ApplyResources(this.cboGirderType, "cboGirderType");
            this.cboGirderType.Name = "cboGirderType";
            // 
            // lblFamilyName
            // 
            resources.ApplyResources(this.lblFamilyName, "lblFamilyName");
            this.lblFamilyName.Name = "lblFamilyName";
            // 
            // cboGirder
            // 
            this.cboGirder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGirder.FormattingEnabled = true;
            resources.ApplyResources(this.cboGirder, "cboGirder");
            this.cboGirder.Name = "cboGirder";
            this.cboGirder.SelectedValueChanged += new System.EventHandler(this.cboGirder_SelectedValueChanged);
            // 
            // panelGirderLayer
            // 
            this.panelGirderLayer.Controls.Add(this.lblGirderLengthDirection);
            this.panelGirderLayer.Controls.Add(this.lblGirderDistributionDirection);
            this.panelGirderLayer.Controls.Add(this.grpOpeningBehavior);
            this.panelGirderLayer.Controls.Add(this.itUserControlBottom);
            this.panelGirderLayer.Controls.Add(this.cboShell);
            this.panelGirderLayer.Controls.Add(this.itUserControlTop);
            this.panelGirderLayer.Controls.Add(this.itUserControlReinfCountDistance);
            this.panelGirderLayer.Controls.Add(this.itUserControlEnd);
            this.panelGirderLayer.Controls.Add(this.itUserControlStart);
            this.panelGirderLayer.Controls.Add(this.lblPosition);
            this.panelGirderLayer.Controls.Add(this.cboPosition);
            this.panelGirderLayer.Controls.Add(this.groupBoxGirderType);
            this.panelGirderLayer.Controls.Add(this.grpDoubleWallItems);
            resources.ApplyResources(this.panelGirderLayer, "panelGirderLayer");
            this.panelGirderLayer.Name = "panelGirderLayer";
            // 
            // grpDoubleWallItems
            // 
            this.grpDoubleWallItems.Controls.Add(this.userCtrlMinimumLength);
            this.grpDoubleWallItems.Controls.Add(this.userCtrlDistanceToOpening);
            resources.ApplyResources(this.grpDoubleWallItems, "grpDoubleWallItems");
            this.grpDoubleWallItems.Name = "grpDoubleWallItems";
            this.grpDoubleWallItems.TabStop = false;
            // 
            // userCtrlMinimumLength
            // 
            resources.ApplyResources(this.userCtrlMinimumLength, "userCtrlMinimumLength");
            this.userCtrlMinimumLength._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.userCtrlMinimumLength.EnabledTextBox = true;
            this.userCtrlMinimumLength.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.userCtrlMinimumLength.ErrorForeColor = System.Drawing.Color.Black;
            this.userCtrlMinimumLength.Label = "Minimum Length";
            this.userCtrlMinimumLength.MaxLength = 32767;
            this.userCtrlMinimumLength.Name = "userCtrlMinimumLength";
            this.userCtrlMinimumLength.NameTextBox = "textBoxToValidate";
            this.userCtrlMinimumLength.TextBoxSize = 114;
            this.userCtrlMinimumLength.VisibleTextBox = true;
            // 
            // userCtrlDistanceToOpening
            // 
            resources.ApplyResources(this.userCtrlDistanceToOpening, "userCtrlDistanceToOpening");
            this.userCtrlDistanceToOpening._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.userCtrlDistanceToOpening.EnabledTextBox = true;
            this.userCtrlDistanceToOpening.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.userCtrlDistanceToOpening.ErrorForeColor = System.Drawing.Color.Black;
            this.userCtrlDistanceToOpening.Label = "Distance to Opening";
            this.userCtrlDistanceToOpening.MaxLength = 32767;
            this.userCtrlDistanceToOpening.Name = "userCtrlDistanceToOpening";
            this.userCtrlDistanceToOpening.NameTextBox = "textBoxToValidate";
            this.userCtrlDistanceToOpening.TextBoxSize = 114;
            this.userCtrlDistanceToOpening.VisibleTextBox = true;
            // 
            // grpOpeningBehavior
            // 
            this.grpOpeningBehavior.Controls.Add(this.userCtrlOpeningOffsetB);
            this.grpOpeningBehavior.Controls.Add(this.userCtrlOpeningOffsetA);
            this.grpOpeningBehavior.Controls.Add(this.chkGirderPassthrough);
            resources.ApplyResources(this.grpOpeningBehavior, "grpOpeningBehavior");
            this.grpOpeningBehavior.Name = "grpOpeningBehavior";
            this.grpOpeningBehavior.TabStop = false;
            // 
            // userCtrlOpeningOffsetB
            // 
            resources.ApplyResources(this.userCtrlOpeningOffsetB, "userCtrlOpeningOffsetB");
            this.userCtrlOpeningOffsetB._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.userCtrlOpeningOffsetB.EnabledTextBox = true;
            this.userCtrlOpeningOffsetB.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.userCtrlOpeningOffsetB.ErrorForeColor = System.Drawing.Color.Black;
            this.userCtrlOpeningOffsetB.Label = "Offset B";
            this.userCtrlOpeningOffsetB.MaxLength = 32767;
            this.userCtrlOpeningOffsetB.Name = "userCtrlOpeningOffsetB";
            this.userCtrlOpeningOffsetB.NameTextBox = "textBoxToValidate";
            this.userCtrlOpeningOffsetB.TextBoxSize = 153;
            this.userCtrlOpeningOffsetB.VisibleTextBox = true;
            // 
            // userCtrlOpeningOffsetA
            // 
            resources.ApplyResources(this.userCtrlOpeningOffsetA, "userCtrlOpeningOffsetA");
            this.userCtrlOpeningOffsetA._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.userCtrlOpeningOffsetA.EnabledTextBox = true;
            this.userCtrlOpeningOffsetA.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.userCtrlOpeningOffsetA.ErrorForeColor = System.Drawing.Color.Black;
            this.userCtrlOpeningOffsetA.Label = "Offset A";
            this.userCtrlOpeningOffsetA.MaxLength = 32767;
            this.userCtrlOpeningOffsetA.Name = "userCtrlOpeningOffsetA";
            this.userCtrlOpeningOffsetA.NameTextBox = "textBoxToValidate";
            this.userCtrlOpeningOffsetA.TextBoxSize = 153;
            this.userCtrlOpeningOffsetA.VisibleTextBox = true;
            // 
            // chkGirderPassthrough
            // 
            resources.ApplyResources(this.chkGirderPassthrough, "chkGirderPassthrough");
            this.chkGirderPassthrough.Name = "chkGirderPassthrough";
            this.chkGirderPassthrough.UseVisualStyleBackColor = true;
            this.chkGirderPassthrough.CheckedChanged += new System.EventHandler(this.OnGirderPassthroughChecked);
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
            // itUserControlReinfCountDistance
            // 
            this.itUserControlReinfCountDistance.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlReinfCountDistance.ErrorForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.itUserControlReinfCountDistance, "itUserControlReinfCountDistance");
            this.itUserControlReinfCountDistance.Name = "itUserControlReinfCountDistance";
            // 
            // lblShell
            // 
            resources.ApplyResources(this.lblShell, "lblShell");
            this.lblShell.Name = "lblShell";
            // 
            // ItUserControlGirderLayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblShell);
            this.Controls.Add(this.panelGirderLayer);
            this.Name = "ItUserControlGirderLayer";
            this.groupBoxGirderType.ResumeLayout(false);
            this.groupBoxGirderType.PerformLayout();
            this.panelGirderLayer.ResumeLayout(false);
            this.panelGirderLayer.PerformLayout();
            this.grpOpeningBehavior.ResumeLayout(false);
            this.grpOpeningBehavior.PerformLayout();
            this.grpDoubleWallItems.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomComboBox cboPosition;
        private System.Windows.Forms.Label lblPosition;
        private ItUserControlLabelTextBox itUserControlBottom;
        private ItUserControlLabelTextBox itUserControlTop;
        private ItUserControlLabelTextBox itUserControlEnd;
        private ItUserControlLabelTextBox itUserControlStart;
        private System.Windows.Forms.GroupBox groupBoxGirderType;
        private System.Windows.Forms.Label lblGdsFamilyType;
        private CustomComboBox cboGirderType;
        private System.Windows.Forms.Label lblFamilyName;
        private CustomComboBox cboGirder;
        private System.Windows.Forms.Panel panelGirderLayer;
        private ItUserControlReinfCountDistance itUserControlReinfCountDistance;
        private System.Windows.Forms.Label lblShell;
        private CustomComboBox cboShell;
        private System.Windows.Forms.GroupBox grpOpeningBehavior;
        private System.Windows.Forms.CheckBox chkGirderPassthrough;
        private ItUserControlLabelTextBox userCtrlOpeningOffsetB;
        private ItUserControlLabelTextBox userCtrlOpeningOffsetA;
        private System.Windows.Forms.Label lblGirderLengthDirection;
        private System.Windows.Forms.Label lblGirderDistributionDirection;
        private System.Windows.Forms.GroupBox grpDoubleWallItems;
        private ItUserControlLabelTextBox userCtrlDistanceToOpening;
        private ItUserControlLabelTextBox userCtrlMinimumLength;
    }
}
