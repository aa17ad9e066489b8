namespace Autodesk.Precast.UI.Config
{
    partial class ItUserControlLifters
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItUserControlLifters));
            this.groupBoxBracingInserts = new System.Windows.Forms.GroupBox();
            this.itUserControlMinDistanceBracingToOpening = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.updDistanceBracingInserts = new System.Windows.Forms.NumericUpDown();
            this.lblPercentBracing = new System.Windows.Forms.Label();
            this.chkBracingInsertDistanceInPercent = new System.Windows.Forms.CheckBox();
            this.cboBracingInsertsType = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cboBracingInserts = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cboPositionBracingInserts = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.lblBracingType = new System.Windows.Forms.Label();
            this.lblPositionBracingInserts = new System.Windows.Forms.Label();
            this.cboDistanceBracingInsertsTo = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.lblLiftersTo = new System.Windows.Forms.Label();
            this.itUserControlDistBracingInserts = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMinDistanceBracingGirder = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.groupBoxLifters = new System.Windows.Forms.GroupBox();
            this.itUserControlSideLiftersMinHeight = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMaximumWeightLifter = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMinDistanceLifterOpening = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.itUserControlMinDistanceLifterEdge = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.cboLiftersType = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cboLifters = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.lblLiftersType = new System.Windows.Forms.Label();
            this.groupBoxBracingInserts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updDistanceBracingInserts)).BeginInit();
            this.groupBoxLifters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBracingInserts
            // 
            this.groupBoxBracingInserts.Controls.Add(this.itUserControlMinDistanceBracingToOpening);
            this.groupBoxBracingInserts.Controls.Add(this.updDistanceBracingInserts);
            this.groupBoxBracingInserts.Controls.Add(this.lblPercentBracing);
            this.groupBoxBracingInserts.Controls.Add(this.chkBracingInsertDistanceInPercent);
            this.groupBoxBracingInserts.Controls.Add(this.cboBracingInsertsType);
            this.groupBoxBracingInserts.Controls.Add(this.cboBracingInserts);
            this.groupBoxBracingInserts.Controls.Add(this.cboPositionBracingInserts);
            this.groupBoxBracingInserts.Controls.Add(this.lblBracingType);
            this.groupBoxBracingInserts.Controls.Add(this.lblPositionBracingInserts);
            this.groupBoxBracingInserts.Controls.Add(this.cboDistanceBracingInsertsTo);
            this.groupBoxBracingInserts.Controls.Add(this.lblLiftersTo);
            this.groupBoxBracingInserts.Controls.Add(this.itUserControlDistBracingInserts);
            this.groupBoxBracingInserts.Controls.Add(this.itUserControlMinDistanceBracingGirder);
            resources.ApplyResources(this.groupBoxBracingInserts, "groupBoxBracingInserts");
            this.groupBoxBracingInserts.Name = "groupBoxBracingInserts";
            this.groupBoxBracingInserts.TabStop = false;
            // 
            // itUserControlMinDistanceBracingToOpening
            // 
            resources.ApplyResources(this.itUserControlMinDistanceBracingToOpening, "itUserControlMinDistanceBracingToOpening");
            this.itUserControlMinDistanceBracingToOpening._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinDistanceBracingToOpening.EnabledTextBox = true;
            this.itUserControlMinDistanceBracingToOpening.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMinDistanceBracingToOpening.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMinDistanceBracingToOpening.Label = "labelText";
            this.itUserControlMinDistanceBracingToOpening.MaxLength = 32767;
            this.itUserControlMinDistanceBracingToOpening.Name = "itUserControlMinDistanceBracingToOpening";
            this.itUserControlMinDistanceBracingToOpening.NameTextBox = "textBoxToValidate";
            this.itUserControlMinDistanceBracingToOpening.TextBoxSize = 188;
            this.itUserControlMinDistanceBracingToOpening.VisibleTextBox = true;
            // 
            // updDistanceBracingInserts
            // 
            this.updDistanceBracingInserts.DecimalPlaces = 2;
            resources.ApplyResources(this.updDistanceBracingInserts, "updDistanceBracingInserts");
            this.updDistanceBracingInserts.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.updDistanceBracingInserts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updDistanceBracingInserts.Name = "updDistanceBracingInserts";
            this.updDistanceBracingInserts.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPercentBracing
            // 
            resources.ApplyResources(this.lblPercentBracing, "lblPercentBracing");
            this.lblPercentBracing.Name = "lblPercentBracing";
            // 
            // chkBracingInsertDistanceInPercent
            // 
            resources.ApplyResources(this.chkBracingInsertDistanceInPercent, "chkBracingInsertDistanceInPercent");
            this.chkBracingInsertDistanceInPercent.Name = "chkBracingInsertDistanceInPercent";
            this.chkBracingInsertDistanceInPercent.UseVisualStyleBackColor = true;
            this.chkBracingInsertDistanceInPercent.CheckedChanged += new System.EventHandler(this.checkBoxBracingInsertsDistanceInPercent_CheckedChanged);
            // 
            // cboBracingInsertsType
            // 
            this.cboBracingInsertsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBracingInsertsType.FormattingEnabled = true;
            resources.ApplyResources(this.cboBracingInsertsType, "cboBracingInsertsType");
            this.cboBracingInsertsType.Name = "cboBracingInsertsType";
            // 
            // cboBracingInserts
            // 
            this.cboBracingInserts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBracingInserts.FormattingEnabled = true;
            resources.ApplyResources(this.cboBracingInserts, "cboBracingInserts");
            this.cboBracingInserts.Name = "cboBracingInserts";
            this.cboBracingInserts.SelectedValueChanged += new System.EventHandler(this.comboBoxBracingInserts_SelectedValueChanged);
            // 
            // cboPositionBracingInserts
            // 
            this.cboPositionBracingInserts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPositionBracingInserts.FormattingEnabled = true;
            resources.ApplyResources(this.cboPositionBracingInserts, "cboPositionBracingInserts");
            this.cboPositionBracingInserts.Name = "cboPositionBracingInserts";
            // 
            // lblBracingType
            // 
            resources.ApplyResources(this.lblBracingType, "lblBracingType");
            this.lblBracingType.Name = "lblBracingType";
            // 
            // lblPositionBracingInserts
            // 
            resources.ApplyResources(this.lblPositionBracingInserts, "lblPositionBracingInserts");
            this.lblPositionBracingInserts.Name = "lblPositionBracingInserts";
            // 
            // cboDistanceBracingInsertsTo
            // 
            this.cboDistanceBracingInsertsTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDistanceBracingInsertsTo.FormattingEnabled = true;
            resources.ApplyResources(this.cboDistanceBracingInsertsTo, "cboDistanceBracingInsertsTo");
            this.cboDistanceBracingInsertsTo.Name = "cboDistanceBracingInsertsTo";
            // 
            // lblLiftersTo
            // 
            resources.ApplyResources(this.lblLiftersTo, "lblLiftersTo");
            this.lblLiftersTo.Name = "lblLiftersTo";
            // 
            // itUserControlDistBracingInserts
            // 
            resources.ApplyResources(this.itUserControlDistBracingInserts, "itUserControlDistBracingInserts");
            this.itUserControlDistBracingInserts._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlDistBracingInserts.EnabledTextBox = true;
            this.itUserControlDistBracingInserts.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlDistBracingInserts.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlDistBracingInserts.Label = "labelText";
            this.itUserControlDistBracingInserts.MaxLength = 32767;
            this.itUserControlDistBracingInserts.Name = "itUserControlDistBracingInserts";
            this.itUserControlDistBracingInserts.NameTextBox = "textBoxToValidate";
            this.itUserControlDistBracingInserts.TextBoxSize = 149;
            this.itUserControlDistBracingInserts.VisibleTextBox = false;
            // 
            // itUserControlMinDistanceBracingGirder
            // 
            resources.ApplyResources(this.itUserControlMinDistanceBracingGirder, "itUserControlMinDistanceBracingGirder");
            this.itUserControlMinDistanceBracingGirder._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinDistanceBracingGirder.EnabledTextBox = true;
            this.itUserControlMinDistanceBracingGirder.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMinDistanceBracingGirder.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMinDistanceBracingGirder.Label = "labelText";
            this.itUserControlMinDistanceBracingGirder.MaxLength = 32767;
            this.itUserControlMinDistanceBracingGirder.Name = "itUserControlMinDistanceBracingGirder";
            this.itUserControlMinDistanceBracingGirder.NameTextBox = "textBoxToValidate";
            this.itUserControlMinDistanceBracingGirder.TextBoxSize = 188;
            this.itUserControlMinDistanceBracingGirder.VisibleTextBox = true;
            // 
            // groupBoxLifters
            // 
            this.groupBoxLifters.Controls.Add(this.itUserControlSideLiftersMinHeight);
            this.groupBoxLifters.Controls.Add(this.itUserControlMaximumWeightLifter);
            this.groupBoxLifters.Controls.Add(this.itUserControlMinDistanceLifterOpening);
            this.groupBoxLifters.Controls.Add(this.itUserControlMinDistanceLifterEdge);
            this.groupBoxLifters.Controls.Add(this.cboLiftersType);
            this.groupBoxLifters.Controls.Add(this.cboLifters);
            this.groupBoxLifters.Controls.Add(this.lblLiftersType);
            resources.ApplyResources(this.groupBoxLifters, "groupBoxLifters");
            this.groupBoxLifters.Name = "groupBoxLifters";
            this.groupBoxLifters.TabStop = false;
            // 
            // itUserControlSideLiftersMinHeight
            // 
            resources.ApplyResources(this.itUserControlSideLiftersMinHeight, "itUserControlSideLiftersMinHeight");
            this.itUserControlSideLiftersMinHeight._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlSideLiftersMinHeight.EnabledTextBox = true;
            this.itUserControlSideLiftersMinHeight.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlSideLiftersMinHeight.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlSideLiftersMinHeight.Label = "labelText";
            this.itUserControlSideLiftersMinHeight.MaxLength = 32767;
            this.itUserControlSideLiftersMinHeight.Name = "itUserControlSideLiftersMinHeight";
            this.itUserControlSideLiftersMinHeight.NameTextBox = "textBoxToValidate";
            this.itUserControlSideLiftersMinHeight.TextBoxSize = 187;
            this.itUserControlSideLiftersMinHeight.VisibleTextBox = true;
            // 
            // itUserControlMaximumWeightLifter
            // 
            resources.ApplyResources(this.itUserControlMaximumWeightLifter, "itUserControlMaximumWeightLifter");
            this.itUserControlMaximumWeightLifter._ValueUnitType = UiValidator.UiUnitType.UT_Mass;
            this.itUserControlMaximumWeightLifter.EnabledTextBox = true;
            this.itUserControlMaximumWeightLifter.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMaximumWeightLifter.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMaximumWeightLifter.Label = "labelText";
            this.itUserControlMaximumWeightLifter.MaxLength = 32767;
            this.itUserControlMaximumWeightLifter.Name = "itUserControlMaximumWeightLifter";
            this.itUserControlMaximumWeightLifter.NameTextBox = "textBoxToValidate";
            this.itUserControlMaximumWeightLifter.TextBoxSize = 187;
            this.itUserControlMaximumWeightLifter.VisibleTextBox = true;
            // 
            // itUserControlMinDistanceLifterOpening
            // 
            resources.ApplyResources(this.itUserControlMinDistanceLifterOpening, "itUserControlMinDistanceLifterOpening");
            this.itUserControlMinDistanceLifterOpening._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinDistanceLifterOpening.EnabledTextBox = true;
            this.itUserControlMinDistanceLifterOpening.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMinDistanceLifterOpening.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMinDistanceLifterOpening.Label = "labelText";
            this.itUserControlMinDistanceLifterOpening.MaxLength = 32767;
            this.itUserControlMinDistanceLifterOpening.Name = "itUserControlMinDistanceLifterOpening";
            this.itUserControlMinDistanceLifterOpening.NameTextBox = "textBoxToValidate";
            this.itUserControlMinDistanceLifterOpening.TextBoxSize = 187;
            this.itUserControlMinDistanceLifterOpening.VisibleTextBox = true;
            // 
            // itUserControlMinDistanceLifterEdge
            // 
            resources.ApplyResources(this.itUserControlMinDistanceLifterEdge, "itUserControlMinDistanceLifterEdge");
            this.itUserControlMinDistanceLifterEdge._ValueUnitType = UiValidator.UiUnitType.UT_Length;
            this.itUserControlMinDistanceLifterEdge.EnabledTextBox = true;
            this.itUserControlMinDistanceLifterEdge.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.itUserControlMinDistanceLifterEdge.ErrorForeColor = System.Drawing.Color.Black;
            this.itUserControlMinDistanceLifterEdge.Label = "labelText";
            this.itUserControlMinDistanceLifterEdge.MaxLength = 32767;
            this.itUserControlMinDistanceLifterEdge.Name = "itUserControlMinDistanceLifterEdge";
            this.itUserControlMinDistanceLifterEdge.NameTextBox = "textBoxToValidate";
            this.itUserControlMinDistanceLifterEdge.TextBoxSize = 187;
            this.itUserControlMinDistanceLifterEdge.VisibleTextBox = true;
            // 
            // cboLiftersType
            // 
            this.cboLiftersType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLiftersType.FormattingEnabled = true;
            resources.ApplyResources(this.cboLiftersType, "cboLiftersType");
            this.cboLiftersType.Name = "cboLiftersType";
            // 
            // cboLifters
            // 
            this.cboLifters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLifters.FormattingEnabled = true;
            resources.ApplyResources(this.cboLifters, "cboLifters");
            this.cboLifters.Name = "cboLifters";
            this.cboLifters.SelectedValueChanged += new System.EventHandler(this.comboBoxLifters_SelectedValueChanged);
            // 
            // lblLiftersType
            // 
            resources.ApplyResources(this.lblLiftersType, "lblLiftersType");
            this.lblLiftersType.Name = "lblLiftersType";
            // 
            // ItUserControlLifters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxBracingInserts);
            this.Controls.Add(this.groupBoxLifters);
            this.Name = "ItUserControlLifters";
            this.groupBoxBracingInserts.ResumeLayout(false);
            this.groupBoxBracingInserts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updDistanceBracingInserts)).EndInit();
            this.groupBoxLifters.ResumeLayout(false);
            this.groupBoxLifters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxBracingInserts;
        private CustomComboBox cboPositionBracingInserts;
        private System.Windows.Forms.Label lblPositionBracingInserts;
        private CustomComboBox cboDistanceBracingInsertsTo;
        private System.Windows.Forms.Label lblLiftersTo;
        private System.Windows.Forms.GroupBox groupBoxLifters;
        private CustomComboBox cboLiftersType;
        private CustomComboBox cboLifters;
        private System.Windows.Forms.Label lblLiftersType;
        private CustomComboBox cboBracingInsertsType;
        private CustomComboBox cboBracingInserts;
        private System.Windows.Forms.Label lblBracingType;
        private System.Windows.Forms.CheckBox chkBracingInsertDistanceInPercent;
        private System.Windows.Forms.Label lblPercentBracing;
        private System.Windows.Forms.NumericUpDown updDistanceBracingInserts;
        private Autodesk.Precast.UI.Config.ItUserControlLabelTextBox itUserControlMinDistanceLifterEdge;
        private Autodesk.Precast.UI.Config.ItUserControlLabelTextBox itUserControlMinDistanceLifterOpening;
        private Autodesk.Precast.UI.Config.ItUserControlLabelTextBox itUserControlMaximumWeightLifter;
        private Autodesk.Precast.UI.Config.ItUserControlLabelTextBox itUserControlSideLiftersMinHeight;
        private Autodesk.Precast.UI.Config.ItUserControlLabelTextBox itUserControlDistBracingInserts;
        private Autodesk.Precast.UI.Config.ItUserControlLabelTextBox itUserControlMinDistanceBracingGirder;
        private Autodesk.Precast.UI.Config.ItUserControlLabelTextBox itUserControlMinDistanceBracingToOpening;
    }
}
