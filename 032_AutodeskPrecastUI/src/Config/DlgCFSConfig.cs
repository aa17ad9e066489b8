/*
 * Lets the user view and edit the CFS constraint settings stored in the active Revit document's
 * configuration, using a WinForms dialog. The constructor needs a document and attaches numeric
 * checks to the ten text boxes. When the form loads, it reads the "CFSTypesParameters" node, or a
 * default rule, into _rulesForCFS and fills the text boxes and the diameter grid. Grid cells are
 * checked as bar diameters in the document's units, then rewritten in formatted form. OK writes
 * back only the first rule and stores the configuration; Cancel writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.Reinforcement;
using JalranixLocalisation;
using MivoVel;
using Autodesk.Precast.UI;
using Autodesk.Revit.DB;
using Form = System.Windows.Forms.Form;

namespace Autodesk.Precast.UI.Config
{
    /// <summary>
    /// Marked obsolete without the error flag, so every use still compiles but with a warning that
    /// names the WPF window.
    /// </summary>
    [Obsolete("Old WinForms based window. Please use the new WPF based CFSConfigWnd.")]
    public class DlgCFSConfig : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabConstructability;
        private ItUserControlLabelTextBox ucMaxCFSLength;
        private System.Windows.Forms.CheckBox ckTwoWeldsPerWire;
        private ItUserControlLabelTextBox ucMinOverlapping;
        private ItUserControlLabelTextBox ucMaxDiamAtWelding;
        private ItUserControlLabelTextBox ucYDirIncrement;
        private ItUserControlLabelTextBox ucXDirIncrement;
        private ItUserControlLabelTextBox ucMinWireLength;
        private ItUserControlLabelTextBox ucMaxWireLength;
        private ItUserControlLabelTextBox ucMinCFSWidth;
        private ItUserControlLabelTextBox ucMaxCFSWidth;
        private ItUserControlLabelTextBox ucMinCFSLength;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label lblValidDiameters;
        private System.Windows.Forms.DataGridView dataGridValidDiameters;

        /// <summary>
        /// Holds one entry per child of the config node, or one default entry. Only First() is
        /// shown and edited, and the same object is written back, so its fields that this form does
        /// not show keep their read values.
        /// </summary>
        private List<CFSConstraints> _rulesForCFS = new List<CFSConstraints>();
        /// <summary>
        /// Backs the grid, so cell edits land in Diameter.Value as display strings.
        /// WriteValuesToConfig parses them back into internal units.
        /// </summary>
        BindingList<Diameter> _listForGridDiameters = new BindingList<Diameter>();

        /// <summary>
        /// Supplies both the unit settings for parsing and formatting and the configuration
        /// storage. The constructor rejects a null document.
        /// </summary>
        public Document Doc { get; set; }

        public DlgCFSConfig(Document activeDoc)
        {
            // Must run first, because every control used in the rest of the constructor is created
            // here.
            InitializeComponent();
            Localisation.Localise(this);

            if (activeDoc.isNull())
            {
                throw new System.ArgumentNullException("Active document can't be null");
            }

            Doc = activeDoc;

            // The grid is bound to the list here; OnLoad unbinds it while it fills the list.
            dataGridValidDiameters.DataSource = _listForGridDiameters;
            AddControlValidators();
            AddValidationHandlers();
        }

        private void HandlerForValidationEvent(object sender, EventArgs e)
        {
            ValidatableUserControl.ToggleControlEnableState(this, cmdOk);
        }

        /// <summary>
        /// The grid is unbound while ReadValuesFromConfig clears and refills the list, so it does
        /// not follow each single change. Rebinding afterwards shows the filled list at once.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            dataGridValidDiameters.DataSource = null;
            ReadValuesFromConfig();
            dataGridValidDiameters.DataSource = _listForGridDiameters;
        }

        /// <summary>
        /// The checkbox gets no handler because it has no value that can fail a check.
        /// </summary>
        private void AddValidationHandlers()
        {
            ucMaxCFSLength.ValidatedEventHandler += HandlerForValidationEvent;
            ucMinCFSLength.ValidatedEventHandler += HandlerForValidationEvent;
            ucMaxCFSWidth.ValidatedEventHandler += HandlerForValidationEvent;
            ucMinCFSWidth.ValidatedEventHandler += HandlerForValidationEvent;
            ucMinOverlapping.ValidatedEventHandler += HandlerForValidationEvent;
            ucMaxDiamAtWelding.ValidatedEventHandler += HandlerForValidationEvent;
            ucYDirIncrement.ValidatedEventHandler += HandlerForValidationEvent;
            ucXDirIncrement.ValidatedEventHandler += HandlerForValidationEvent;
            ucMinWireLength.ValidatedEventHandler += HandlerForValidationEvent;
            ucMaxWireLength.ValidatedEventHandler += HandlerForValidationEvent;
        }

        /// <summary>
        /// Eight fields must be strictly greater than 0, while the two spacing increments also
        /// accept 0. For example, a spacing of 0 passes, but a minimum wire length of 0 is flagged.
        /// </summary>
        private void AddControlValidators()
        {
            ucMaxCFSLength.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            ucMinCFSLength.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            ucMaxCFSWidth.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            ucMinCFSWidth.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            ucMinOverlapping.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            ucMaxDiamAtWelding.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            ucYDirIncrement.addDoubleValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
            ucXDirIncrement.addDoubleValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
            ucMinWireLength.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            ucMaxWireLength.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
        }

        /// <summary>
        /// Leaves the configuration untouched; the edits made in the dialog are simply dropped.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes before closing, so the caller sees DialogResult.OK only after the document's
        /// configuration has been updated.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            WriteValuesToConfig();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns true as soon as any cell has non-empty ErrorText, and false for an empty grid.
        /// The second break is needed because the inner break only leaves the loop over cells.
        /// </summary>
        private bool HasErrorText()
        {
            bool foundError = false;
            foreach (DataGridViewRow dataGridViewRow in this.dataGridValidDiameters.Rows)
            {
                foreach (DataGridViewCell cell in dataGridViewRow.Cells)
                {
                    if (!string.IsNullOrEmpty(cell.ErrorText))
                    {
                        foundError = true;
                        break;
                    }
                }
                if (foundError)
                {
                    break;
                }
            }
            return foundError;
        }

        /// <summary>
        /// Runs before the edited text is committed. It sets ErrorText instead of cancelling, so
        /// the user can leave a bad cell while OK stays disabled until every cell is clear.
        /// </summary>
        private void dataGridValidDiameters_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string wantedVal = e.FormattedValue as String;
            // An empty cell is accepted and clears any earlier error text, because empty rows are
            // skipped when the diameters are saved.
            if (string.IsNullOrEmpty(wantedVal))
            {
                dataGridValidDiameters.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = string.Empty;
                cmdOk.Enabled = !(HasErrorText());
                return;
            }

            // TryParse returns the value in Revit's internal units, which are feet for lengths.
            double localizedToInternalFeetD = Double.NaN;
            bool parsedVal = UnitFormatUtils.TryParse(Doc.GetUnits(), SpecTypeId.BarDiameter, wantedVal, out localizedToInternalFeetD);
            string convToInchStr = null;
            var formatOptions = new FormatValueOptions();
            ForgeTypeId specType = SpecTypeId.BarDiameter;

            var units = Doc.GetUnits().GetFormatOptions(specType);
            // Uses the maximum accuracy for the display unit, so formatting does not round the
            // entered value away.
            units.Accuracy = ItGlobals.GetMaxAccuracy(units.GetUnitTypeId());
            formatOptions.SetFormatOptions(units);

            // The formatted string serves only as a success flag; it is discarded apart from that.
            // For example, "0" parses but fails the check against Epsilon, so the cell gets the
            // parsing error.
            if (parsedVal && localizedToInternalFeetD.Gt(0, Epsilon))
                convToInchStr = UnitFormatUtils.Format(Doc.GetUnits(), specType, localizedToInternalFeetD, false, formatOptions);
            dataGridValidDiameters.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = string.IsNullOrEmpty(convToInchStr) ? ErrDiameterParsing : string.Empty;
            cmdOk.Enabled = !(HasErrorText());
        }

        /// <summary>
        /// Runs after the value is committed and replaces the typed text with the document's
        /// formatted form. There is no positivity check here; text that fails to parse is left
        /// exactly as typed.
        /// </summary>
        private void dataGridValidDiameters_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            string wantedVal = dataGridValidDiameters.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as String;
            if (string.IsNullOrEmpty(wantedVal))
                return;

            double localizedToInternalFeetD = Double.NaN;
            ForgeTypeId specType = SpecTypeId.BarDiameter;
            bool parsedVal = UnitFormatUtils.TryParse(Doc.GetUnits(), specType, wantedVal, out localizedToInternalFeetD);
            string convToInchStr = null;
            var formatOptions = new FormatValueOptions();

            var units = Doc.GetUnits().GetFormatOptions(specType);
            units.Accuracy = ItGlobals.GetMaxAccuracy(units.GetUnitTypeId());

            formatOptions.SetFormatOptions(units);

            if (parsedVal)
                convToInchStr = UnitFormatUtils.Format(Doc.GetUnits(), specType, localizedToInternalFeetD, false, formatOptions);
            if (convToInchStr.isNotNull())
                dataGridValidDiameters.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = convToInchStr;
        }

        /// <summary>
        /// A missing node or one with no children raises a debug assert and falls back to the
        /// single CFSType1 default. Otherwise each child becomes one CFSConstraints.
        /// </summary>
        private void ReadValuesFromConfig()
        {
            ItCfgNode cfsNode = ItConfig.getNode(Doc, ItConfig.formatConfigNodePath("CFSTypesParameters"));
            if (cfsNode.isNull() || cfsNode.childCount == 0)
            {
                ItDebug.assert(false, "Configuration update failed! Using default Config.");
                var rulesDefault = ItConfigCFSDefaults.GetCFSType1();
                _rulesForCFS.Add(rulesDefault);
            }
            else
            {
                var cfsNodes = cfsNode.children();
                foreach (var e in cfsNodes)
                {
                    var rule = new CFSConstraints();
                    rule.ReadFrom(e);
                    _rulesForCFS.Add(rule);
                }
            }
            // Cannot be empty: both branches add at least one rule, since the else branch requires
            // childCount greater than 0.
            var currentRules = _rulesForCFS.First();

            ucMaxCFSLength.DoubleValue = currentRules.LengthMax;
            ucMinCFSLength.DoubleValue = currentRules.LengthMin;
            ucMaxCFSWidth.DoubleValue = currentRules.WidthMax;
            ucMinCFSWidth.DoubleValue = currentRules.WidthMin;
            ucMinOverlapping.DoubleValue = currentRules.OverlappingBar;
            ucMaxDiamAtWelding.DoubleValue = currentRules.WPointDiameter;
            ucYDirIncrement.DoubleValue = currentRules.SpacingYDir;
            ucXDirIncrement.DoubleValue = currentRules.SpacingXDir;
            ucMinWireLength.DoubleValue = currentRules.LengthWiresMin;
            ucMaxWireLength.DoubleValue = currentRules.LengthWiresMax;
            ckTwoWeldsPerWire.Checked = currentRules.TwoWPointsPerWire;
            // The list is cleared first, so the grid holds only the diameters of the current rule.
            _listForGridDiameters.Clear();

            var diameters = currentRules.Diameters;

            var units = Doc.GetUnits().GetFormatOptions(SpecTypeId.BarDiameter);
            units.Accuracy = ItGlobals.GetMaxAccuracy(units.GetUnitTypeId());
            var setup = new Autodesk.Revit.DB.FormatValueOptions();
            setup.SetFormatOptions(units);

            foreach (var diam in diameters)
            {
                // Diameters are stored internally as doubles and shown as formatted strings. Any
                // value that formats to an empty string is dropped from the grid.
                var convDiam = Autodesk.Revit.DB.UnitFormatUtils.Format(Doc.GetUnits(), SpecTypeId.BarDiameter, diam, false, setup);
                if (!string.IsNullOrEmpty(convDiam))
                    _listForGridDiameters.Add(new Diameter() { Value = convDiam });
            }
        }

        /// <summary>
        /// Copies the control values into the rule read at load and rebuilds its diameter list from
        /// the grid. It then serialises the rule into the node and saves the configuration only
        /// when WriteTo returns a node.
        /// </summary>
        private void WriteValuesToConfig()
        {
            ItConfig itConfig = new ItConfig(Doc);
            var other = itConfig.GetOrCreate(false);
            ItCfgNode node = other.node(ItConfig.formatConfigNodePath("CFSTypesParameters"));
            var currentRules = _rulesForCFS.First();

            currentRules.LengthMax = ucMaxCFSLength.DoubleValue;
            currentRules.LengthMin = ucMinCFSLength.DoubleValue;
            currentRules.WidthMax = ucMaxCFSWidth.DoubleValue;
            currentRules.WidthMin = ucMinCFSWidth.DoubleValue;
            currentRules.OverlappingBar = ucMinOverlapping.DoubleValue;
            currentRules.WPointDiameter = ucMaxDiamAtWelding.DoubleValue;
            currentRules.SpacingYDir = ucYDirIncrement.DoubleValue;
            currentRules.SpacingXDir = ucXDirIncrement.DoubleValue;
            currentRules.LengthWiresMin = ucMinWireLength.DoubleValue;
            currentRules.LengthWiresMax = ucMaxWireLength.DoubleValue;
            currentRules.TwoWPointsPerWire = ckTwoWeldsPerWire.Checked;

            // Clearing first means that diameters removed from the grid also disappear from the
            // rule. Empty rows are skipped.
            currentRules.Diameters.Clear();
            foreach (var diam in _listForGridDiameters)
            {
                if (!string.IsNullOrEmpty(diam.Value))
                {
                    double convDiam = Double.NaN;
                    var parsed = UnitFormatUtils.TryParse(Doc.GetUnits(), SpecTypeId.BarDiameter, diam.Value, out convDiam);
                    if (parsed)
                    {
                        currentRules.Diameters.Add(convDiam);
                    }
                    else
                    {
                        // The message is shown once for each unparsable row; that row is dropped,
                        // and saving carries on with the remaining values.
                        ModalDialog.Show(ErrErrorTitle, ErrDiameterParsing, ModalDialogButtons.Ok,
                            ModalDialogResult.Ok);
                    }
                }
            }

            // The node returned by WriteTo replaces the local one. A null result skips
            // setConfigData, so nothing is stored.
            node = currentRules.WriteTo(node);
            if (node.isNotNull())
                itConfig.setConfigData(other);
        }

        /// <summary>
        /// F1 opens the localised help link by handing it to Process.Start.
        /// </summary>
        private void DlgCFSConfig_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Diagnostics.Process.Start(helpLink);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this is where OnLoad, the two grid validation handlers, the help
        /// handler and the button clicks are attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabConstructability = new System.Windows.Forms.TabPage();
            this.dataGridValidDiameters = new System.Windows.Forms.DataGridView();
            this.lblValidDiameters = new System.Windows.Forms.Label();
            this.ckTwoWeldsPerWire = new System.Windows.Forms.CheckBox();
            this.ucMinOverlapping = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucMaxDiamAtWelding = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucYDirIncrement = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucXDirIncrement = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucMinWireLength = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucMaxWireLength = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucMinCFSWidth = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucMaxCFSWidth = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucMinCFSLength = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.ucMaxCFSLength = new Autodesk.Precast.UI.Config.ItUserControlLabelTextBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.tabSettings.SuspendLayout();
            this.tabConstructability.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridValidDiameters)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabConstructability);
            this.tabSettings.Location = new System.Drawing.Point(13, 13);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(499, 514);
            this.tabSettings.TabIndex = 0;
            // 
            // tabConstructability
            // 
            this.tabConstructability.Controls.Add(this.dataGridValidDiameters);
            this.tabConstructability.Controls.Add(this.lblValidDiameters);
            this.tabConstructability.Controls.Add(this.ckTwoWeldsPerWire);
            this.tabConstructability.Controls.Add(this.ucMinOverlapping);
            this.tabConstructability.Controls.Add(this.ucMaxDiamAtWelding);
            this.tabConstructability.Controls.Add(this.ucYDirIncrement);
            this.tabConstructability.Controls.Add(this.ucXDirIncrement);
            this.tabConstructability.Controls.Add(this.ucMinWireLength);
            this.tabConstructability.Controls.Add(this.ucMaxWireLength);
            this.tabConstructability.Controls.Add(this.ucMinCFSWidth);
            this.tabConstructability.Controls.Add(this.ucMaxCFSWidth);
            this.tabConstructability.Controls.Add(this.ucMinCFSLength);
            this.tabConstructability.Controls.Add(this.ucMaxCFSLength);
            this.tabConstructability.Location = new System.Drawing.Point(4, 22);
            this.tabConstructability.Name = "tabConstructability";
            this.tabConstructability.Padding = new System.Windows.Forms.Padding(3);
            this.tabConstructability.Size = new System.Drawing.Size(491, 488);
            this.tabConstructability.TabIndex = 0;
            this.tabConstructability.Text = "tabConstructability";
            this.tabConstructability.UseVisualStyleBackColor = true;
            // 
            // dataGridValidDiameters
            // 
            this.dataGridValidDiameters.AllowUserToResizeColumns = false;
            this.dataGridValidDiameters.AllowUserToResizeRows = false;
            this.dataGridValidDiameters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridValidDiameters.ColumnHeadersHeight = 4;
            this.dataGridValidDiameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridValidDiameters.Location = new System.Drawing.Point(306, 338);
            this.dataGridValidDiameters.Name = "dataGridValidDiameters";
            this.dataGridValidDiameters.RowHeadersVisible = false;
            this.dataGridValidDiameters.RowHeadersWidth = 22;
            this.dataGridValidDiameters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridValidDiameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridValidDiameters.Size = new System.Drawing.Size(136, 119);
            this.dataGridValidDiameters.TabIndex = 16;
            this.dataGridValidDiameters.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridValidDiameters_CellValidated);
            this.dataGridValidDiameters.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridValidDiameters_CellValidating);
            // 
            // lblValidDiameters
            // 
            this.lblValidDiameters.AutoSize = true;
            this.lblValidDiameters.Location = new System.Drawing.Point(7, 338);
            this.lblValidDiameters.Name = "lblValidDiameters";
            this.lblValidDiameters.Size = new System.Drawing.Size(35, 13);
            this.lblValidDiameters.TabIndex = 12;
            this.lblValidDiameters.Text = "label1";
            // 
            // ckTwoWeldsPerWire
            // 
            this.ckTwoWeldsPerWire.AutoSize = true;
            this.ckTwoWeldsPerWire.Location = new System.Drawing.Point(10, 465);
            this.ckTwoWeldsPerWire.Name = "ckTwoWeldsPerWire";
            this.ckTwoWeldsPerWire.Size = new System.Drawing.Size(80, 17);
            this.ckTwoWeldsPerWire.TabIndex = 11;
            this.ckTwoWeldsPerWire.Text = "checkBox1";
            this.ckTwoWeldsPerWire.UseVisualStyleBackColor = true;
            // 
            // ucMinOverlapping
            // 
            this.ucMinOverlapping._LabelName = "labelForTextBox";
            this.ucMinOverlapping._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.ucMinOverlapping.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucMinOverlapping.EnabledTextBox = true;
            this.ucMinOverlapping.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucMinOverlapping.ErrorForeColor = System.Drawing.Color.Black;
            this.ucMinOverlapping.Label = "labelText";
            this.ucMinOverlapping.Location = new System.Drawing.Point(6, 304);
            this.ucMinOverlapping.MaxLength = 32767;
            this.ucMinOverlapping.Name = "ucMinOverlapping";
            this.ucMinOverlapping.NameTextBox = "textBoxToValidate";
            this.ucMinOverlapping.Size = new System.Drawing.Size(479, 28);
            this.ucMinOverlapping.TabIndex = 9;
            this.ucMinOverlapping.TextBoxSize = 181;
            this.ucMinOverlapping.VisibleTextBox = true;
            // 
            // ucMaxDiamAtWelding
            // 
            this.ucMaxDiamAtWelding._LabelName = "labelForTextBox";
            this.ucMaxDiamAtWelding._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.ucMaxDiamAtWelding.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucMaxDiamAtWelding.EnabledTextBox = true;
            this.ucMaxDiamAtWelding.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucMaxDiamAtWelding.ErrorForeColor = System.Drawing.Color.Black;
            this.ucMaxDiamAtWelding.Label = "labelText";
            this.ucMaxDiamAtWelding.Location = new System.Drawing.Point(6, 271);
            this.ucMaxDiamAtWelding.MaxLength = 32767;
            this.ucMaxDiamAtWelding.Name = "ucMaxDiamAtWelding";
            this.ucMaxDiamAtWelding.NameTextBox = "textBoxToValidate";
            this.ucMaxDiamAtWelding.Size = new System.Drawing.Size(479, 28);
            this.ucMaxDiamAtWelding.TabIndex = 8;
            this.ucMaxDiamAtWelding.TextBoxSize = 181;
            this.ucMaxDiamAtWelding.VisibleTextBox = true;
            // 
            // ucYDirIncrement
            // 
            this.ucYDirIncrement._LabelName = "labelForTextBox";
            this.ucYDirIncrement._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.ucYDirIncrement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucYDirIncrement.EnabledTextBox = true;
            this.ucYDirIncrement.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucYDirIncrement.ErrorForeColor = System.Drawing.Color.Black;
            this.ucYDirIncrement.Label = "labelText";
            this.ucYDirIncrement.Location = new System.Drawing.Point(6, 238);
            this.ucYDirIncrement.MaxLength = 32767;
            this.ucYDirIncrement.Name = "ucYDirIncrement";
            this.ucYDirIncrement.NameTextBox = "textBoxToValidate";
            this.ucYDirIncrement.Size = new System.Drawing.Size(479, 28);
            this.ucYDirIncrement.TabIndex = 7;
            this.ucYDirIncrement.TextBoxSize = 181;
            this.ucYDirIncrement.VisibleTextBox = true;
            // 
            // ucXDirIncrement
            // 
            this.ucXDirIncrement._LabelName = "labelForTextBox";
            this.ucXDirIncrement._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Reinforcement_Spacing;
            this.ucXDirIncrement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucXDirIncrement.EnabledTextBox = true;
            this.ucXDirIncrement.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucXDirIncrement.ErrorForeColor = System.Drawing.Color.Black;
            this.ucXDirIncrement.Label = "labelText";
            this.ucXDirIncrement.Location = new System.Drawing.Point(6, 205);
            this.ucXDirIncrement.MaxLength = 32767;
            this.ucXDirIncrement.Name = "ucXDirIncrement";
            this.ucXDirIncrement.NameTextBox = "textBoxToValidate";
            this.ucXDirIncrement.Size = new System.Drawing.Size(479, 28);
            this.ucXDirIncrement.TabIndex = 6;
            this.ucXDirIncrement.TextBoxSize = 181;
            this.ucXDirIncrement.VisibleTextBox = true;
            // 
            // ucMinWireLength
            // 
            this.ucMinWireLength._LabelName = "labelForTextBox";
            this.ucMinWireLength._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Reinforcement_Length;
            this.ucMinWireLength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucMinWireLength.EnabledTextBox = true;
            this.ucMinWireLength.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucMinWireLength.ErrorForeColor = System.Drawing.Color.Black;
            this.ucMinWireLength.Label = "labelText";
            this.ucMinWireLength.Location = new System.Drawing.Point(6, 172);
            this.ucMinWireLength.MaxLength = 32767;
            this.ucMinWireLength.Name = "ucMinWireLength";
            this.ucMinWireLength.NameTextBox = "textBoxToValidate";
            this.ucMinWireLength.Size = new System.Drawing.Size(479, 28);
            this.ucMinWireLength.TabIndex = 5;
            this.ucMinWireLength.TextBoxSize = 181;
            this.ucMinWireLength.VisibleTextBox = true;
            // 
            // ucMaxWireLength
            // 
            this.ucMaxWireLength._LabelName = "labelForTextBox";
            this.ucMaxWireLength._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Reinforcement_Length;
            this.ucMaxWireLength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucMaxWireLength.EnabledTextBox = true;
            this.ucMaxWireLength.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucMaxWireLength.ErrorForeColor = System.Drawing.Color.Black;
            this.ucMaxWireLength.Label = "labelText";
            this.ucMaxWireLength.Location = new System.Drawing.Point(6, 139);
            this.ucMaxWireLength.MaxLength = 32767;
            this.ucMaxWireLength.Name = "ucMaxWireLength";
            this.ucMaxWireLength.NameTextBox = "textBoxToValidate";
            this.ucMaxWireLength.Size = new System.Drawing.Size(479, 28);
            this.ucMaxWireLength.TabIndex = 4;
            this.ucMaxWireLength.TextBoxSize = 181;
            this.ucMaxWireLength.VisibleTextBox = true;
            // 
            // ucMinCFSWidth
            // 
            this.ucMinCFSWidth._LabelName = "labelForTextBox";
            this.ucMinCFSWidth._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.ucMinCFSWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucMinCFSWidth.EnabledTextBox = true;
            this.ucMinCFSWidth.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucMinCFSWidth.ErrorForeColor = System.Drawing.Color.Black;
            this.ucMinCFSWidth.Label = "labelText";
            this.ucMinCFSWidth.Location = new System.Drawing.Point(6, 106);
            this.ucMinCFSWidth.MaxLength = 32767;
            this.ucMinCFSWidth.Name = "ucMinCFSWidth";
            this.ucMinCFSWidth.NameTextBox = "textBoxToValidate";
            this.ucMinCFSWidth.Size = new System.Drawing.Size(479, 28);
            this.ucMinCFSWidth.TabIndex = 3;
            this.ucMinCFSWidth.TextBoxSize = 181;
            this.ucMinCFSWidth.VisibleTextBox = true;
            // 
            // ucMaxCFSWidth
            // 
            this.ucMaxCFSWidth._LabelName = "labelForTextBox";
            this.ucMaxCFSWidth._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.ucMaxCFSWidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucMaxCFSWidth.EnabledTextBox = true;
            this.ucMaxCFSWidth.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucMaxCFSWidth.ErrorForeColor = System.Drawing.Color.Black;
            this.ucMaxCFSWidth.Label = "labelText";
            this.ucMaxCFSWidth.Location = new System.Drawing.Point(6, 73);
            this.ucMaxCFSWidth.MaxLength = 32767;
            this.ucMaxCFSWidth.Name = "ucMaxCFSWidth";
            this.ucMaxCFSWidth.NameTextBox = "textBoxToValidate";
            this.ucMaxCFSWidth.Size = new System.Drawing.Size(479, 28);
            this.ucMaxCFSWidth.TabIndex = 2;
            this.ucMaxCFSWidth.TextBoxSize = 181;
            this.ucMaxCFSWidth.VisibleTextBox = true;
            // 
            // ucMinCFSLength
            // 
            this.ucMinCFSLength._LabelName = "labelForTextBox";
            this.ucMinCFSLength._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.ucMinCFSLength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucMinCFSLength.EnabledTextBox = true;
            this.ucMinCFSLength.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucMinCFSLength.ErrorForeColor = System.Drawing.Color.Black;
            this.ucMinCFSLength.Label = "labelText";
            this.ucMinCFSLength.Location = new System.Drawing.Point(6, 39);
            this.ucMinCFSLength.MaxLength = 32767;
            this.ucMinCFSLength.Name = "ucMinCFSLength";
            this.ucMinCFSLength.NameTextBox = "textBoxToValidate";
            this.ucMinCFSLength.Size = new System.Drawing.Size(479, 28);
            this.ucMinCFSLength.TabIndex = 1;
            this.ucMinCFSLength.TextBoxSize = 181;
            this.ucMinCFSLength.VisibleTextBox = true;
            // 
            // ucMaxCFSLength
            // 
            this.ucMaxCFSLength._LabelName = "text";
            this.ucMaxCFSLength._ValueUnitType = Autodesk.Precast.UI.Config.UiValidator.UiUnitType.UT_Length;
            this.ucMaxCFSLength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucMaxCFSLength.EnabledTextBox = true;
            this.ucMaxCFSLength.ErrorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.ucMaxCFSLength.ErrorForeColor = System.Drawing.Color.Black;
            this.ucMaxCFSLength.Label = "labelText";
            this.ucMaxCFSLength.Location = new System.Drawing.Point(6, 6);
            this.ucMaxCFSLength.MaxLength = 32767;
            this.ucMaxCFSLength.Name = "ucMaxCFSLength";
            this.ucMaxCFSLength.NameTextBox = "textBoxToValidate";
            this.ucMaxCFSLength.Size = new System.Drawing.Size(479, 28);
            this.ucMaxCFSLength.TabIndex = 0;
            this.ucMaxCFSLength.TextBoxSize = 181;
            this.ucMaxCFSLength.VisibleTextBox = true;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(346, 533);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "bnOK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(427, 533);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "bnCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // DlgCFSConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 568);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.tabSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DlgCFSConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "DlgCFSConfig";
            this.Load += new System.EventHandler(this.OnLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgCFSConfig_HelpRequested);
            this.tabSettings.ResumeLayout(false);
            this.tabConstructability.ResumeLayout(false);
            this.tabConstructability.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridValidDiameters)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These are localised once, when the type is first initialised, not each time a dialog
        /// opens.
        /// </summary>
        private static readonly string ErrErrorTitle = Localisation.Localise("error");
        private static readonly string ErrDiameterParsing = Localisation.Localise("errDiameterParsing");
        private static readonly string helpLink = Localisation.Localise("DlgCFSHelpLink");
        /// <summary>
        /// The tolerance is in internal units (feet). Only a parsed diameter that exceeds 0 by more
        /// than this counts as positive.
        /// </summary>
        private const double Epsilon = 0.0001;

        /// <summary>
        /// This is the grid's row item. Its single string property gives the grid its one column
        /// and keeps the diameter as formatted text, not as a number.
        /// </summary>
        private class Diameter
        {
            public string Value { get; set; }
        }
    }
}
