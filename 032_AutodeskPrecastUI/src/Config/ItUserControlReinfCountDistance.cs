/*
 * Lets the user set a bar layout by count, by spacing, or by maximum spacing. Three radio buttons
 * choose the mode, and only the chosen mode's text box is enabled and tab-reachable. load fills
 * the values and adds range checks. setReinfStyle gives a source object whose number, distance and
 * maxDistance replace any invalid entry each time the mode changes. Those members are read through
 * dynamic, so only the two accepted types can be used.
 */
using System;
using System.Windows.Forms;

namespace Autodesk.Precast.UI.Config
{
    using Jalranix.ZALRERIO;
    using JalranixLocalisation;
    using Jalranix.ZALRERIO.Reinforcement;

    /// <summary>
    ///     UserControl to enter the bar count, the distance or the maximum distance.
    /// </summary>
    public class ItUserControlReinfCountDistance : ValidatableUserControl
    {
        const string _exceptionMessageBody = "The control is verified for ItReinfLayerGirder and ItRebarArea." +
                                             " It uses dynamic to call properties, so make sure that the used class has identical" +
                                             " properties with the ones mentioned";

        /// <summary>
        /// Holds the object used to restore invalid values. While it is null, invalid entries stay
        /// as typed.
        /// </summary>
        object _styleRebar = null;
        public void setReinfStyle(Object reinfStyle)
        {
            // Only ItReinfLayerGirder and ItRebarArea pass. Any other object, including null,
            // throws before the field changes.
            bool testAssert = false;
            testAssert |= reinfStyle is ItReinfLayerGirder;
            testAssert |= reinfStyle is ItRebarArea;

            if (!testAssert) throw new NotImplementedException(_exceptionMessageBody);

            _styleRebar = reinfStyle;
        }

        public ItUserControlReinfCountDistance()
        {
            InitializeComponent();
            RegisterValidatingEvent();
        }

        /// <summary>
        ///     Load values from ReinfLayer to control
        /// </summary>
        public void load(int reinfLayerNumber, NumberOrDistance numberOrDistance, double reinfLayerDistance, double reinfLayerMaxDistance)
        {
            this.itUserControlNumber.IntegerValue = reinfLayerNumber;
            this.itUserControlDistance.DoubleValue = reinfLayerDistance;
            this.itUserControlMaxDistance.DoubleValue = reinfLayerMaxDistance;

            // At most one radio is checked. A value that matches none of the three leaves all
            // boxes disabled.
            this.chkCount.Checked = (numberOrDistance == NumberOrDistance.Number);
            this.chkDistance.Checked = (numberOrDistance == NumberOrDistance.Distance);
            this.chkMaxDistance.Checked = (numberOrDistance == NumberOrDistance.MaxDistance);

            this.resetCountDistanceVisibility();

            // Valid range has to be defined here, as the userControl does not know what the layer object is.
            itUserControlNumber.addIntValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            // Together with the check above, the count must be between 1 and 1001.
            itUserControlNumber.addIntValidityCheck(ItExtensions.Lt, 1002, UiValidator.msgMustBeLessThan);

            // Both distances must be strictly greater than zero.
            itUserControlDistance.addDoubleValidityCheck(ItExtensions.Gt, 0.0, UiValidator.msgMustBeGreaterThan);

            itUserControlMaxDistance.addDoubleValidityCheck(ItExtensions.Gt, 0.0, UiValidator.msgMustBeGreaterThan);
        }

        /// <summary>
        /// Switching radios fires CheckedChanged on both the old and the new button, so the refresh
        /// runs twice. The result is the same each time.
        /// </summary>
        private void chkCount_CheckedChanged(object sender, EventArgs e)
        {
            this.resetCountDistanceVisibility();
        }

        private void chkDistance_CheckedChanged(object sender, EventArgs e)
        {
            this.resetCountDistanceVisibility();
        }

        private void chkMaxDistance_CheckedChanged(object sender, EventArgs e)
        {
            this.resetCountDistanceVisibility();
        }

        private void resetCountDistanceVisibility()
        {
            // Enabled and TabStop follow the radio state, so exactly the selected value stays
            // editable.
            this.itUserControlNumber.EnabledTextBox = this.chkCount.Checked;
            this.itUserControlDistance.EnabledTextBox = this.chkDistance.Checked;
            this.itUserControlMaxDistance.EnabledTextBox = this.chkMaxDistance.Checked;

            this.itUserControlNumber.TabStop = this.chkCount.Checked;
            this.itUserControlDistance.TabStop = this.chkDistance.Checked;
            this.itUserControlMaxDistance.TabStop = this.chkMaxDistance.Checked;

            var allIsValid = true;
            allIsValid &= !itUserControlNumber.IsInvalid;
            allIsValid &= !itUserControlDistance.IsInvalid;
            allIsValid &= !itUserControlMaxDistance.IsInvalid;

            // This means the only place that has invalid value is in the textbox, and we can't have
            // an invalid value, or we will throw a logical exception
            if (_styleRebar.isNotNull() && !allIsValid)
            {
                // The member names are resolved at runtime. If the stored object lacks number,
                // distance or maxDistance, the call fails when this code runs, not at compile
                // time.
                dynamic loadControl = _styleRebar;
                // Only boxes that fail validation are overwritten; valid entries keep the user's
                // input.
                if (itUserControlNumber.IsInvalid) itUserControlNumber.IntegerValue = loadControl.number;
                if (itUserControlDistance.IsInvalid) itUserControlDistance.DoubleValue = loadControl.distance;
                if (itUserControlMaxDistance.IsInvalid) itUserControlMaxDistance.DoubleValue = loadControl.maxDistance;
            }
        }

        /// <summary>
        /// Clicking a label selects its radio, which in turn enables that label's text box.
        /// </summary>
        private void itUserControlNumber_ClickOnLabel(object sender, EventArgs e)
        {
            this.chkCount.Checked = true;
        }

        private void itUserControlDistance_ClickOnLabel(object sender, EventArgs e)
        {
            this.chkDistance.Checked = true;
        }

        private void itUserControlMaxDistance_ClickOnLabel(object sender, EventArgs e)
        {
            this.chkMaxDistance.Checked = true;
        }

        private System.ComponentModel.IContainer components = null;
        public ItUserControlLabelTextBox itUserControlMaxDistance;
        public ItUserControlLabelTextBox itUserControlNumber;
        public ItUserControlLabelTextBox itUserControlDistance;
        public System.Windows.Forms.RadioButton chkDistance;
        public System.Windows.Forms.RadioButton chkMaxDistance;
        public System.Windows.Forms.RadioButton chkCount;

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
            this.chkDistance = new System.Windows.Forms.RadioButton();
            this.chkMaxDistance = new System.Windows.Forms.RadioButton();
            this.chkCount = new System.Windows.Forms.RadioButton();
            this.itUserControlMaxDistance = new ItUserControlLabelTextBox();
            this.itUserControlNumber = new ItUserControlLabelTextBox();
            this.itUserControlDistance = new ItUserControlLabelTextBox();
            this.SuspendLayout();
            // 
            // chkDistance
            // 
            this.chkDistance.AutoSize = true;
            this.chkDistance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDistance.Location = new System.Drawing.Point(3, 35);
            this.chkDistance.Margin = new System.Windows.Forms.Padding(2);
            this.chkDistance.Name = "chkDistance";
            this.chkDistance.Size = new System.Drawing.Size(14, 13);
            this.chkDistance.TabIndex = 50;
            this.chkDistance.UseVisualStyleBackColor = true;
            this.chkDistance.CheckedChanged += new System.EventHandler(this.chkDistance_CheckedChanged);
            // 
            // chkMaxDistance
            // 
            this.chkMaxDistance.AutoSize = true;
            this.chkMaxDistance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkMaxDistance.Location = new System.Drawing.Point(3, 62);
            this.chkMaxDistance.Margin = new System.Windows.Forms.Padding(2);
            this.chkMaxDistance.Name = "chkMaxDistance";
            this.chkMaxDistance.Size = new System.Drawing.Size(14, 13);
            this.chkMaxDistance.TabIndex = 51;
            this.chkMaxDistance.UseVisualStyleBackColor = true;
            this.chkMaxDistance.CheckedChanged += new System.EventHandler(this.chkMaxDistance_CheckedChanged);
            // 
            // chkCount
            // 
            this.chkCount.AutoSize = true;
            this.chkCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkCount.Location = new System.Drawing.Point(3, 7);
            this.chkCount.Margin = new System.Windows.Forms.Padding(2);
            this.chkCount.Name = "chkCount";
            this.chkCount.Size = new System.Drawing.Size(14, 13);
            this.chkCount.TabIndex = 49;
            this.chkCount.UseVisualStyleBackColor = true;
            this.chkCount.CheckedChanged += new System.EventHandler(this.chkCount_CheckedChanged);
            // 
            // itUserControlMaxDistance
            // 
            this.itUserControlMaxDistance._LabelName = "Max. Distance";
            this.itUserControlMaxDistance._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlMaxDistance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlMaxDistance.DoubleValue = 0D;
            this.itUserControlMaxDistance.EnabledTextBox = true;
            this.itUserControlMaxDistance.IntegerValue = 0;
            this.itUserControlMaxDistance.Label = "Max. Distance";
            this.itUserControlMaxDistance.Location = new System.Drawing.Point(23, 55);
            this.itUserControlMaxDistance.Name = "itUserControlMaxDistance";
            this.itUserControlMaxDistance.Size = new System.Drawing.Size(185, 29);
            this.itUserControlMaxDistance.StringValue = string.Empty;
            this.itUserControlMaxDistance.TabIndex = 54;
            this.itUserControlMaxDistance.VisibleTextBox = true;
            this.itUserControlMaxDistance.ClickOnLabel += new System.EventHandler(this.itUserControlMaxDistance_ClickOnLabel);
            // 
            // itUserControlNumber
            // 
            this.itUserControlNumber._LabelName = "Number";
            this.itUserControlNumber._ValueUnitType = UiValidator.UiUnitType.UT_Number;
            this.itUserControlNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlNumber.DoubleValue = 0D;
            this.itUserControlNumber.EnabledTextBox = true;
            this.itUserControlNumber.IntegerValue = 0;
            this.itUserControlNumber.Label = "Number";
            this.itUserControlNumber.Location = new System.Drawing.Point(23, 0);
            this.itUserControlNumber.Name = "itUserControlNumber";
            this.itUserControlNumber.Size = new System.Drawing.Size(185, 29);
            this.itUserControlNumber.StringValue = string.Empty;
            this.itUserControlNumber.TabIndex = 52;
            this.itUserControlNumber.VisibleTextBox = true;
            this.itUserControlNumber.ClickOnLabel += new System.EventHandler(this.itUserControlNumber_ClickOnLabel);
            // 
            // itUserControlDistance
            // 
            this.itUserControlDistance._LabelName = "Distance";
            this.itUserControlDistance._ValueUnitType = UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.itUserControlDistance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itUserControlDistance.DoubleValue = 0D;
            this.itUserControlDistance.EnabledTextBox = true;
            this.itUserControlDistance.IntegerValue = 0;
            this.itUserControlDistance.Label = "Distance";
            this.itUserControlDistance.Location = new System.Drawing.Point(23, 28);
            this.itUserControlDistance.Name = "itUserControlDistance";
            this.itUserControlDistance.Size = new System.Drawing.Size(185, 29);
            this.itUserControlDistance.StringValue = string.Empty;
            this.itUserControlDistance.TabIndex = 53;
            this.itUserControlDistance.VisibleTextBox = true;
            this.itUserControlDistance.ClickOnLabel += new System.EventHandler(this.itUserControlDistance_ClickOnLabel);
            // 
            // ItUserControlReinfCountDistance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itUserControlMaxDistance);
            this.Controls.Add(this.itUserControlNumber);
            this.Controls.Add(this.itUserControlDistance);
            this.Controls.Add(this.chkDistance);
            this.Controls.Add(this.chkMaxDistance);
            this.Controls.Add(this.chkCount);
            this.Name = "ItUserControlReinfCountDistance";
            this.Size = new System.Drawing.Size(210, 107);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
