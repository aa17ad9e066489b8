namespace Autodesk.Precast.UI.Config
{
    partial class UserControlHCSlabSplit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ItUserControlLabelTextBox userControlMinWidth;
        private ItUserControlLabelTextBox userControlGap;
        private ItUserControlLabelTextBox userControlStrandsDiameter;

        private System.Windows.Forms.Label lblHCSlabFamilyName;
        private System.Windows.Forms.Label lblHCSlabGapProfileName;
        private CustomComboBox cmbHCSlabFamilyName;
        private CustomComboBox cmbHCSlabFamilyType;
        private CustomComboBox cmbHCSlabProfileType;
        private CustomComboBox cmbHCSlabProfileName;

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
            this.cmbHCSlabProfileType = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cmbHCSlabProfileName = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cmbHCSlabFamilyType = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.cmbHCSlabFamilyName = new Autodesk.Precast.UI.Config.CustomComboBox();
            this.lblHCSlabGapProfileName = new System.Windows.Forms.Label();
            this.lblHCSlabFamilyName = new System.Windows.Forms.Label();
            this.userControlStrandsDiameter = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.userControlGap = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.userControlMinWidth = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.SuspendLayout();
            // 
            // cmbHCSlabProfileType
            // 
            this.cmbHCSlabProfileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHCSlabProfileType.FormattingEnabled = true;
            this.cmbHCSlabProfileType.Location = new System.Drawing.Point(476, 30);
            this.cmbHCSlabProfileType.Name = "cmbHCSlabProfileType";
            this.cmbHCSlabProfileType.Size = new System.Drawing.Size(200, 21);
            this.cmbHCSlabProfileType.TabIndex = 10;
            // 
            // cmbHCSlabProfileName
            // 
            this.cmbHCSlabProfileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHCSlabProfileName.FormattingEnabled = true;
            this.cmbHCSlabProfileName.Location = new System.Drawing.Point(270, 30);
            this.cmbHCSlabProfileName.Name = "cmbHCSlabProfileName";
            this.cmbHCSlabProfileName.Size = new System.Drawing.Size(200, 21);
            this.cmbHCSlabProfileName.TabIndex = 9;
            this.cmbHCSlabProfileName.SelectedIndexChanged += new System.EventHandler(this.ProfileName_SelectionChanged);
            // 
            // cmbHCSlabFamilyType
            // 
            this.cmbHCSlabFamilyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHCSlabFamilyType.FormattingEnabled = true;
            this.cmbHCSlabFamilyType.Location = new System.Drawing.Point(476, 3);
            this.cmbHCSlabFamilyType.Name = "cmbHCSlabFamilyType";
            this.cmbHCSlabFamilyType.Size = new System.Drawing.Size(200, 21);
            this.cmbHCSlabFamilyType.TabIndex = 8;
            // 
            // cmbHCSlabFamilyName
            // 
            this.cmbHCSlabFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHCSlabFamilyName.FormattingEnabled = true;
            this.cmbHCSlabFamilyName.Location = new System.Drawing.Point(270, 3);
            this.cmbHCSlabFamilyName.Name = "cmbHCSlabFamilyName";
            this.cmbHCSlabFamilyName.Size = new System.Drawing.Size(200, 21);
            this.cmbHCSlabFamilyName.TabIndex = 7;
            this.cmbHCSlabFamilyName.SelectedIndexChanged += new System.EventHandler(this.FamilyName_SelectionChanged);
            // 
            // lblHCSlabGapProfileName
            // 
            this.lblHCSlabGapProfileName.AutoSize = true;
            this.lblHCSlabGapProfileName.Location = new System.Drawing.Point(3, 33);
            this.lblHCSlabGapProfileName.Name = "lblHCSlabGapProfileName";
            this.lblHCSlabGapProfileName.Size = new System.Drawing.Size(103, 13);
            this.lblHCSlabGapProfileName.TabIndex = 6;
            this.lblHCSlabGapProfileName.Text = "_Gap Profile Family_";
            // 
            // lblHCSlabFamilyName
            // 
            this.lblHCSlabFamilyName.AutoSize = true;
            this.lblHCSlabFamilyName.Location = new System.Drawing.Point(3, 6);
            this.lblHCSlabFamilyName.Name = "lblHCSlabFamilyName";
            this.lblHCSlabFamilyName.Size = new System.Drawing.Size(108, 13);
            this.lblHCSlabFamilyName.TabIndex = 4;
            this.lblHCSlabFamilyName.Text = "_Hollow Core Family_";
            // 
            // userControlStrandsDiameter
            // 
            this.userControlStrandsDiameter._LabelName = "labelForTextBox";
            this.userControlStrandsDiameter._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.userControlStrandsDiameter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.userControlStrandsDiameter.DoubleValue = 0D;
            this.userControlStrandsDiameter.EnabledTextBox = true;
            this.userControlStrandsDiameter.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.userControlStrandsDiameter.ErrorForeColor = System.Drawing.Color.Black;
            this.userControlStrandsDiameter.IntegerValue = 0;
            this.userControlStrandsDiameter.Label = "_Strands Diameter Representation_";
            this.userControlStrandsDiameter.Location = new System.Drawing.Point(3, 123);
            this.userControlStrandsDiameter.Name = "userControlStrandsDiameter";
            this.userControlStrandsDiameter.NameTextBox = "userControlStrandsDiameter_TextBox";
            this.userControlStrandsDiameter.Size = new System.Drawing.Size(467, 27);
            this.userControlStrandsDiameter.StringValue = "";
            this.userControlStrandsDiameter.TabIndex = 2;
            this.userControlStrandsDiameter.VisibleTextBox = true;
            // 
            // userControlGap
            // 
            this.userControlGap._LabelName = "labelForTextBox";
            this.userControlGap._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.userControlGap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.userControlGap.DoubleValue = 0D;
            this.userControlGap.EnabledTextBox = true;
            this.userControlGap.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.userControlGap.ErrorForeColor = System.Drawing.Color.Black;
            this.userControlGap.IntegerValue = 0;
            this.userControlGap.Label = "_Gap_";
            this.userControlGap.Location = new System.Drawing.Point(3, 90);
            this.userControlGap.Name = "userControlGap";
            this.userControlGap.NameTextBox = "userControlGap_TextBox";
            this.userControlGap.Size = new System.Drawing.Size(467, 27);
            this.userControlGap.StringValue = "";
            this.userControlGap.TabIndex = 1;
            this.userControlGap.VisibleTextBox = true;
            // 
            // userControlMinWidth
            // 
            this.userControlMinWidth._LabelName = "labelForTextBox";
            this.userControlMinWidth._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.userControlMinWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.userControlMinWidth.DoubleValue = 0D;
            this.userControlMinWidth.EnabledTextBox = true;
            this.userControlMinWidth.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.userControlMinWidth.ErrorForeColor = System.Drawing.Color.Black;
            this.userControlMinWidth.IntegerValue = 0;
            this.userControlMinWidth.Label = "_Minimum Width_";
            this.userControlMinWidth.Location = new System.Drawing.Point(3, 57);
            this.userControlMinWidth.Name = "userControlMinWidth";
            this.userControlMinWidth.NameTextBox = "userControlMinWidth_TextBox";
            this.userControlMinWidth.Size = new System.Drawing.Size(467, 27);
            this.userControlMinWidth.StringValue = "";
            this.userControlMinWidth.TabIndex = 0;
            this.userControlMinWidth.VisibleTextBox = true;
            // 
            // UserControlHCSlabSplit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbHCSlabProfileType);
            this.Controls.Add(this.cmbHCSlabProfileName);
            this.Controls.Add(this.cmbHCSlabFamilyType);
            this.Controls.Add(this.cmbHCSlabFamilyName);
            this.Controls.Add(this.lblHCSlabGapProfileName);
            this.Controls.Add(this.lblHCSlabFamilyName);
            this.Controls.Add(this.userControlStrandsDiameter);
            this.Controls.Add(this.userControlGap);
            this.Controls.Add(this.userControlMinWidth);
            this.Name = "UserControlHCSlabSplit";
            this.Size = new System.Drawing.Size(680, 392);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
