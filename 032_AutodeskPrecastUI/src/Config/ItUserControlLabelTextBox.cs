/*
 * A label beside a text box whose input is checked by a UiValidator, with the box recoloured and
 * given a warning tooltip while the input is invalid. The label and box sit in the two panels of a
 * fixed split container. The validator is created through
 * VSDesignerHelper.TryCallAssemblyDependendMethod, so most members allow for it being null.
 * Callers set typed values through IntegerValue or DoubleValue. These store the value in the
 * validator and rewrite the box text, formatted with Revit units. Text changes are validated only
 * after the box has first had focus, and each validated change raises the validated event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.Revit.DB;

using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

using JalranixLocalisation;
using Jalranix.ZALRERIO;

namespace Autodesk.Precast.UI.Config
{
    public class ItUserControlLabelTextBox : ValidatableUserControl
    {
        public delegate void ValidatorHandler();

        public event System.EventHandler ClickOnLabel;

        /// <summary>
        /// Stays false until the text box first gets focus, so text set from code before then skips
        /// validation, colouring and the validated event.
        /// </summary>
        bool _validatable;

        UiValidator _validator;

        System.Windows.Forms.ToolTip _toolTip;

        public ItUserControlLabelTextBox()
        {
            InitializeComponent();
            // Runs before the validator exists; TextChanged returns early here because
            // _validatable is still false.
            this.textBoxToValidate.Text = string.Empty;
            VSDesignerHelper.TryCallAssemblyDependendMethod(InitValidator, "revitapi");
            // AutoPopDelay is in milliseconds, so the warning tooltip stays up for 10 seconds.
            this._toolTip = new ToolTip() { AutoPopDelay = 10000, ToolTipIcon = ToolTipIcon.Warning };
        }

        private void InitValidator()
        {
            // The spec is passed as a lambda reading the _ValueUnitType field, so it is looked up
            // whenever the validator invokes it rather than fixed at this point.
            this._validator = new UiValidator(() => UiValidator.PairEnumToForgeUnits[_ValueUnitType], this.textBoxToValidate, null);
            this.RegisterValidatingEvent();
        }

        #region Own props

        [Localizable(true)]
        [Description("Label Name, helps to differentiate between instances")]
        [Category("_JALRANIX")]
        public string _LabelName
        {
            get { return labelForTextBox.Name; }
            set { labelForTextBox.Name = value; }
        }

        /// <summary>
        /// for inheritance of Label
        /// </summary>
        [Bindable(true), Localizable(true)]
        public override string Text
        {
            // Like _LabelName, this reads and writes the label's Name, not its shown text;
            // LabelText and Label change the shown text.
            get { return labelForTextBox.Name; }
            set { labelForTextBox.Name = value; }
        }

        public string LabelText
        {
            set { labelForTextBox.Text = value; }
        }

        /// <summary>
        /// "This property is ONLY used for set validation type, 
        /// not to be used to get the type/value of the textBox" 
        /// </summary>
        [Description("UnitType UT_Custom=String, UT_Number=Integer, UT_Length & the rest = Double")]
        [Category("_JALRANIX")]
        public UiValidator.UiUnitType _ValueUnitType { get; set; }

        [Description("The size of the TextBox, in pixels.")]
        [Category("_JALRANIX")]
        public int TextBoxSize
        {
            get
            {
                // Worked with the designer sizes: width 215, SplitterDistance 134, SplitterWidth 1
                // give 215 - 134 = 81, and 1 / 2 is 0 in integer division, so the result is 81.
                int widthBeyondSplitter = splitContainer1.Width - splitContainer1.SplitterDistance;
                return widthBeyondSplitter - splitContainer1.SplitterWidth / 2;
            }
            set
            {
                // Inverse of the getter: setting 81 gives 215 - 0 - 81 = 134, so a get followed by
                // a set keeps the layout.
                splitContainer1.SplitterDistance = splitContainer1.Width - splitContainer1.SplitterWidth / 2 - value;
            }
        }

        [Description("The maximum count of characters that may be entered into this textbox.")]
        [Category("_JALRANIX")]
        public int MaxLength
        {
            get { return this.textBoxToValidate.MaxLength; }
            set { this.textBoxToValidate.MaxLength = value; }
        }

        #endregion


        #region Validation

        public void addDoubleValidityCheck(Func<double, double, double, bool> func, double limit, string message = null)
        {
            // Without a validator the check is silently dropped.
            this._validator?.AddDoubleValidityCheck(func, limit, message);
        }

        public void addIntValidityCheck(Func<int, int, bool> func, int limit, string message = null)
        {
            this._validator?.AddIntValidityCheck(func, limit, message);
        }


        [Browsable(false), DefaultValue(0)]
        public int IntegerValue
        {
            // Reads 0 when no validator exists.
            get { return this._validator?.IntegerValue ?? 0; }

            set
            {
                if (this._validator != null)
                {
                    this._validator.IntegerValue = value;
                }

                // The text is refreshed even when no validator exists; setIntegerValueText then
                // returns at once.
                VSDesignerHelper.TryCallAssemblyDependendMethod(setIntegerValueText, "revitapi");
            }
        }

        private void setIntegerValueText()
        {
            if (this._validator == null) return;

            // A Custom spec means plain string input, so the box text is not replaced by a
            // formatted number.
            if (!UiValidator.PairEnumToForgeUnits[_ValueUnitType].StrictlyEquals(SpecTypeId.Custom))
            {
                Autodesk.Revit.DB.Units u = _validator.GetUnits();
                ItDebug.assert(!_validator.ValueUnitType().StrictlyEquals(SpecTypeId.Custom),
                    "no validation/replacement of string values should be done, \nprobable bug: ValueUnitType is either set incorrect or an inappropriate validation is used");
                // The integer is widened to double. The true argument asks for the editable form
                // of the formatted text.
                this.textBoxToValidate.Text = Autodesk.Revit.DB.UnitFormatUtils.Format(u, _validator.ValueUnitType(), this._validator.IntegerValue, true);
            }
        }


        [Browsable(false), DefaultValue(0.0)]
        public double DoubleValue
        {
            get { return _validator?.DoubleValue ?? 0.0; }

            set
            {
                if (this._validator != null)
                {
                    this._validator.DoubleValue = value;
                }

                VSDesignerHelper.TryCallAssemblyDependendMethod(setDoubleValueText, "revitapi");
            }
        }

        private void setDoubleValueText()
        {
            if (this._validator == null) return;

            if (!_validator.ValueUnitType().StrictlyEquals(SpecTypeId.Custom))
            {
                Autodesk.Revit.DB.Units u = _validator.GetUnits();
                ItDebug.assert(!_validator.ValueUnitType().StrictlyEquals(SpecTypeId.Custom),
                    "no validation/replacement of string values should be done, \nprobable bug: ValueUnitType is either set incorrect or an inappropriate validation is used");

                FormatValueOptions options = new FormatValueOptions();
                FormatOptions fo = u.GetFormatOptions(_validator.ValueUnitType());
                // Overrides the document's accuracy for this unit with ItGlobals.GetMaxAccuracy,
                // so the text is not rounded to the project's display setting.
                fo.Accuracy = ItGlobals.GetMaxAccuracy(fo.GetUnitTypeId());
                options.SetFormatOptions(fo);

                this.textBoxToValidate.Text = Autodesk.Revit.DB.UnitFormatUtils.Format(u,
                    _validator.ValueUnitType(), this._validator.DoubleValue, true, options);
            }
        }


        [Description("The text of the TextBox as plain string.")]
        [Category("_JALRANIX"), DefaultValue("")]
        public string StringValue
        {
            get { return this.textBoxToValidate.Text; }
            set { this.textBoxToValidate.Text = value; }
        }

        private void ControlValidation()
        {
            // Tag holds the previous validation result; this is true only when the previous result
            // was invalid.
            bool currentTooltipValidationResult = this.textBoxToValidate.Tag != null && !(bool)this.textBoxToValidate.Tag;

            bool bValid = this._validator.Validate(this.textBoxToValidate.Text);

            // Colours change only when the text is invalid now or was invalid before. Invalid to
            // valid resets the box to window colours, while a box that stays valid is left
            // untouched.
            if (!bValid || currentTooltipValidationResult)
            {
                this.textBoxToValidate.BackColor = bValid ? System.Drawing.SystemColors.Window : ErrorBackColor;
                this.textBoxToValidate.ForeColor = bValid ? System.Drawing.SystemColors.WindowText : ErrorForeColor;
            }

            // The tooltip is set on every validation, so it always shows the current validator
            // message.
            _toolTip.SetToolTip(this.textBoxToValidate, this._validator.Message);
            // Stored for the next call's comparison above.
            this.textBoxToValidate.Tag = bValid;
        }

        public override bool IsInvalid
        {
            // A missing validator counts as invalid.
            get { return this._validator.isNull() || this._validator.IsValid == false; }
        }

        #endregion


        #region test props

        [Description("Whether the textbox control is enabled.")]
        [Category("_JALRANIX")]
        public bool EnabledTextBox
        {
            get { return this.textBoxToValidate.Enabled; }
            set { this.textBoxToValidate.Enabled = value; }
        }

        [Description("Whether the textbox control is visible.")]
        [Category("_JALRANIX")]
        public bool VisibleTextBox
        {
            get { return this.textBoxToValidate.Visible; }
            set { this.textBoxToValidate.Visible = value; }
        }

        [Description("The name of the textbox control.")]
        [Category("_JALRANIX")]
        public string NameTextBox
        {
            get { return this.textBoxToValidate.Name; }
            set { this.textBoxToValidate.Name = value; }
        }

        [Description("The text to be shown on the label at design time.")]
        [Category("_JALRANIX")]
        public string Label
        {
            get { return this.labelForTextBox.Text; }
            set { this.labelForTextBox.Text = value; }
        }

        #endregion

        #region Component's Methods

        private void EventHandlerFunc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When the box loses focus, valid non-Custom input is handed back to the validator to
            // set the box content; Custom text and invalid text are left as typed.
            if (!_validator.ValueUnitType().StrictlyEquals(SpecTypeId.Custom) && _validator.IsValid) _validator.SetTextBoxContent();
        }

        private void EventHandlerFunc_TextChanged(object sender, System.EventArgs e)
        {
            if (!_validatable) return;

            this.ControlValidation();
            // Raised after the colours and tooltip are updated, so listeners see the current
            // state.
            this.RaiseValidatedEvent(sender, e);
        }

        private void EventHandlerFunc_GotFocus(object sender, System.EventArgs e)
        {
            // Never reset, so after the first focus every later text change, including changes
            // made from code, is validated.
            this._validatable = true;
        }

        private void labelForTextBox_Click(object sender, EventArgs e)
        {
            // With no subscribers, a click on the label does nothing.
            if (this.ClickOnLabel != null)
            {
                this.ClickOnLabel(sender, e);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelForTextBox = new System.Windows.Forms.Label();
            this.textBoxToValidate = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelForTextBox
            // 
            this.labelForTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelForTextBox.Location = new System.Drawing.Point(2, 2);
            this.labelForTextBox.Name = "labelForTextBox";
            this.labelForTextBox.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelForTextBox.Size = new System.Drawing.Size(130, 23);
            this.labelForTextBox.TabIndex = 0;
            this.labelForTextBox.Text = "labelText";
            this.labelForTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelForTextBox.Click += new System.EventHandler(this.labelForTextBox_Click);
            // 
            // textBoxToValidate
            // 
            this.textBoxToValidate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxToValidate.Location = new System.Drawing.Point(1, 5);
            this.textBoxToValidate.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxToValidate.Name = "textBoxToValidate";
            this.textBoxToValidate.Size = new System.Drawing.Size(78, 20);
            this.textBoxToValidate.TabIndex = 1;
            this.textBoxToValidate.TextChanged += new System.EventHandler(this.EventHandlerFunc_TextChanged);
            this.textBoxToValidate.GotFocus += new System.EventHandler(this.EventHandlerFunc_GotFocus);
            this.textBoxToValidate.Validating += new System.ComponentModel.CancelEventHandler(this.EventHandlerFunc_Validating);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labelForTextBox);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.textBoxToValidate);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(1, 5, 1, 1);
            this.splitContainer1.Size = new System.Drawing.Size(215, 27);
            this.splitContainer1.SplitterDistance = 134;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.TabStop = false;
            // 
            // ItUserControlLabelTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ItUserControlLabelTextBox";
            this.Size = new System.Drawing.Size(215, 27);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container disposed in Dispose when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelForTextBox;
        private System.Windows.Forms.TextBox textBoxToValidate;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
