/*
 * Edits the lintel reinforcement settings held in an ItReinfTypeLintel. Load copies the bearing
 * width, height, bar counts, excesses and stirrup spacing into the input controls and fills the
 * bar-type and shape lists from the Revit document. The OK handler writes the control values back
 * into the same object. Picking a stirrup shape rebuilds the four shape-parameter lists from that
 * shape's short parameter names. Each numeric input raises a validated event that re-checks
 * whether OK is enabled, and the thread culture is switched to the configured locale in the
 * constructor and restored when the form closes.
 */
namespace Autodesk.Precast.UI.Config
{
    using Jalranix.ZALRERIO;
    using Jalranix.ZALRERIO.Reinforcement;
    using Autodesk.Revit.DB;
    using JalranixLocalisation;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class ItDlgReinfTypeLintel : Form
    {
        /// <summary>
        /// Set by the shape-change handler the first time it runs with no shape text; after that
        /// the handler takes its values from the controls instead of from the stored stirrup
        /// settings.
        /// </summary>
        private bool m_bProfileParamInitialised = false;
        private IContainer components;
        private GroupBox groupBoxRectStirrup;
        private Label lblRebarShape;
        private CustomComboBox cboRebarShape;
        private Label lblRebarTypeStirrup;
        private CustomComboBox cboRebarTypeStirrup;
        private GroupBox groupBoxLintelDimensions;
        private PictureBox pictureBox1;
        private GroupBox groupBoxRebarBottom;
        private Label lblRebarTypeBottom;
        private CustomComboBox cboRebarTypeBottom;
        private GroupBox groupBoxRebarTop;
        private Label lblRebarTypeTop;
        private CustomComboBox cboRebarTypeTop;
        private Button cmdCancel;
        private Button cmdOk;
        private GroupBox groupBoxShapeParameters;
        private CustomComboBox cboShapeParam4;
        private CustomComboBox cboShapeParam3;
        private CustomComboBox cboShapeParam2;
        private CustomComboBox cboShapeParam1;
        private CheckBox chkToTopEdgeWall;
        private PictureBox picIronTop;
        private PictureBox picIronBottom;
        private PictureBox picStirrups;
        private Label lblFourthSegment;
        private Label lblThirdSegment;
        private Label lblSecondSegment;
        private Label lblFirstSegment;
        private ToolTip toolTip1;
        private ItUserControlLabelTextBox itUserControlSupport;
        private ItUserControlLabelTextBox itUserControlLintelHeight;
        private ItUserControlLabelTextBox itUserControlNumberIronTop;
        private ItUserControlLabelTextBox itUserControlIronExcessTop;
        private ItUserControlLabelTextBox itUserControlNumberIronBottom;
        private ItUserControlLabelTextBox itUserControlIronExcessBottom;
        private ItUserControlLabelTextBox itUserControlDistanceStirrups;
        /// <summary>
        /// Thread cultures that were in effect before the constructor replaced them; FormClosed
        /// puts both back.
        /// </summary>
        private readonly CultureInfo mOrigCulture;
        private readonly CultureInfo mOrigUICulture;

        /// <summary>
        /// Object being edited. Load dereferences it without a check, so with the parameterless
        /// constructor it must be assigned before the form loads, or a NullReferenceException is
        /// raised.
        /// </summary>
        public ItReinfTypeLintel reinfTypeLintel { get; set; }

        /// <summary>
        /// Document whose rebar bar types and shapes fill the lists in Load; the overloaded
        /// constructor takes it from the edited object's doc, while the shape handler reads
        /// reinfTypeLintel.doc directly.
        /// </summary>
        public Document Doc { get; set; }

        public ItDlgReinfTypeLintel()
        {
            // Save the current culture before localising
            mOrigCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            mOrigUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // The culture is switched before InitializeComponent so that ApplyResources, which
            // reads the current UI culture, loads the resources for the configured locale rather
            // than the host's.
            var cultureInfo = new CultureInfo(ItGlobals.getLocal());
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;

            this.InitializeComponent();

            // Runs after InitializeComponent because it is handed the fully built form with all
            // its controls.
            Localisation.Localise(this);

            RegisterValidatingEvents();
        }

        public ItDlgReinfTypeLintel(ItReinfTypeLintel reinfTypeLintel)
            : this()
        {
            // Because this() runs first, the culture switch, control creation and localisation are
            // done before the edited object is stored.
            this.reinfTypeLintel = reinfTypeLintel;
            Doc = reinfTypeLintel.doc;

            RegisterValidatingEvents();
        }

        /// <summary>
        /// Subscribes userControl_Validated to the validated event of the seven numeric inputs
        /// through IValidatable, so a change in any input's validity re-evaluates the OK button.
        /// </summary>
        private void RegisterValidatingEvents()
        {
            ((IValidatable)itUserControlSupport).ValidatedEventHandler += userControl_Validated;
            ((IValidatable)itUserControlLintelHeight).ValidatedEventHandler += userControl_Validated;
            ((IValidatable)itUserControlNumberIronTop).ValidatedEventHandler += userControl_Validated;
            ((IValidatable)itUserControlNumberIronBottom).ValidatedEventHandler += userControl_Validated;
            ((IValidatable)itUserControlIronExcessTop).ValidatedEventHandler += userControl_Validated;
            ((IValidatable)itUserControlIronExcessBottom).ValidatedEventHandler += userControl_Validated;
            ((IValidatable)itUserControlDistanceStirrups).ValidatedEventHandler += userControl_Validated;
        }

        /// <summary>
        /// Fills the form from the edited object. It runs on the Load event, after construction, so
        /// Doc and reinfTypeLintel must already be set.
        /// </summary>
        private void ItDlgBewTypSturz_Load(object sender, EventArgs e)
        {
            this.itUserControlSupport.DoubleValue = this.reinfTypeLintel.bearingWidth;
            this.itUserControlLintelHeight.DoubleValue = this.reinfTypeLintel.lintelHeight;
            this.chkToTopEdgeWall.Checked = this.reinfTypeLintel.heightToTopEdge;

            // The position counter advances only when a name is actually added, so it always
            // equals the index that name receives in each of the three lists; -1 means no stored
            // name matched.
            var rebarBarTypes = Doc.getRebarBarTypes();
            var indexRebarDefinition = -1;
            var bottomRebarDefinition = -1;
            var indexRebarDefinitionTop = -1;
            var indexRebarDefinitionStirrup = -1;
            // If two bar types share a name, the later index overwrites the earlier one. Types
            // with empty names are skipped and do not advance the counter.
            foreach (var rebarBarType in rebarBarTypes)
            {
                if (rebarBarType.Name.Length > 0)
                {
                    indexRebarDefinition++;
                    this.cboRebarTypeTop.Items.Add(rebarBarType.Name);
                    this.cboRebarTypeBottom.Items.Add(rebarBarType.Name);
                    this.cboRebarTypeStirrup.Items.Add(rebarBarType.Name);
                    if (rebarBarType.Name == reinfTypeLintel.rebarAreaTop.ironType)
                    {
                        indexRebarDefinitionTop = indexRebarDefinition;
                    }

                    if (rebarBarType.Name == reinfTypeLintel.rebarAreaBottom.ironType)
                    {
                        bottomRebarDefinition = indexRebarDefinition;
                    }

                    if (rebarBarType.Name == reinfTypeLintel.rebarRectStirrups.ironType)
                    {
                        indexRebarDefinitionStirrup = indexRebarDefinition;
                    }
                }
            }

            // A stored bar type that does not exist in the document is not selected; the list is
            // handed to ControlHelper.resetComboIndex instead.
            if (bottomRebarDefinition >= 0)
            {
                this.cboRebarTypeBottom.SelectedIndex = bottomRebarDefinition;
            }
            else
            {
                ComboBox comboBottom = this.cboRebarTypeBottom;
                ControlHelper.resetComboIndex(ref comboBottom);
            }

            if (indexRebarDefinitionTop >= 0)
            {
                this.cboRebarTypeTop.SelectedIndex = indexRebarDefinitionTop;
            }
            else
            {
                ComboBox comboTop = this.cboRebarTypeTop;
                ControlHelper.resetComboIndex(ref comboTop);
            }

            if (indexRebarDefinitionStirrup >= 0)
            {
                this.cboRebarTypeStirrup.SelectedIndex = indexRebarDefinitionStirrup;
            }
            else
            {
                ComboBox comboStirrup = this.cboRebarTypeStirrup;
                ControlHelper.resetComboIndex(ref comboStirrup);
            }

            // Numeric values are set here, before setValidityChecks at the end of Load adds the
            // rules that check them.
            this.itUserControlNumberIronTop.IntegerValue = this.reinfTypeLintel.rebarAreaTop.number;
            this.itUserControlNumberIronBottom.IntegerValue = this.reinfTypeLintel.rebarAreaBottom.number;
            this.itUserControlIronExcessTop.DoubleValue = this.reinfTypeLintel.rebarAreaTop.excess;
            this.itUserControlIronExcessBottom.DoubleValue = this.reinfTypeLintel.rebarAreaBottom.excess;
            this.itUserControlDistanceStirrups.DoubleValue = this.reinfTypeLintel.rebarRectStirrups.distanceStirrups;

            // The counter is reused for the shape list. Setting SelectedIndex below raises
            // SelectedIndexChanged, which rebuilds the four shape-parameter lists for the chosen
            // shape.
            indexRebarDefinition = -1;
            int indexRebarDefinitionShape = -1;

            var rebarShapes = Doc.getRebarShapes();
            foreach (var rebarShape in rebarShapes)
            {
                if (rebarShape.Name.Length > 0)
                {
                    indexRebarDefinition++;
                    this.cboRebarShape.Items.Add(rebarShape.Name);
                    if (rebarShape.Name == this.reinfTypeLintel.rebarRectStirrups.stirrupProfile)
                    {
                        indexRebarDefinitionShape = indexRebarDefinition;
                    }
                }
            }

            if (indexRebarDefinitionShape >= 0)
            {
                this.cboRebarShape.SelectedIndex = indexRebarDefinitionShape;
            }
            else
            {
                ComboBox comboShape = this.cboRebarShape;
                ControlHelper.resetComboIndex(ref comboShape);
            }
            
            // Every rule requires a value of at least zero, so 0 passes and a negative value such
            // as -1 is reported with the greater-than-or-equal message.
            setValidityChecks();
        }

        private void setValidityChecks()
        {
            this.itUserControlSupport.addDoubleValidityCheck(ItExtensions.Ge, 0.0, UiValidator.msgMustBeGreaterThenOrEqual);
            this.itUserControlLintelHeight.addDoubleValidityCheck(ItExtensions.Ge, 0.0, UiValidator.msgMustBeGreaterThenOrEqual);
            this.itUserControlNumberIronTop.addIntValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
            this.itUserControlIronExcessTop.addDoubleValidityCheck(ItExtensions.Ge, 0.0, UiValidator.msgMustBeGreaterThenOrEqual);
            this.itUserControlNumberIronBottom.addIntValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThenOrEqual);
            this.itUserControlIronExcessBottom.addDoubleValidityCheck(ItExtensions.Ge, 0.0, UiValidator.msgMustBeGreaterThenOrEqual);
            this.itUserControlDistanceStirrups.addDoubleValidityCheck(ItExtensions.Ge, 0.0, UiValidator.msgMustBeGreaterThenOrEqual);
        }

        /// <summary>
        /// Copies every control back into the edited object; Cancel writes nothing, so the object
        /// keeps its previous values.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            var doc = this.reinfTypeLintel.doc;
            this.reinfTypeLintel.bearingWidth = this.itUserControlSupport.DoubleValue;
            this.reinfTypeLintel.lintelHeight = this.itUserControlLintelHeight.DoubleValue;
            this.reinfTypeLintel.heightToTopEdge = this.chkToTopEdgeWall.Checked;

            // Bar types and the shape are read from the combo text, so a list with nothing
            // selected stores its empty text.
            this.reinfTypeLintel.rebarAreaTop.ironType = this.cboRebarTypeTop.Text;
            this.reinfTypeLintel.rebarAreaTop.number = this.itUserControlNumberIronTop.IntegerValue;
            this.reinfTypeLintel.rebarAreaTop.excess = this.itUserControlIronExcessTop.DoubleValue;

            this.reinfTypeLintel.rebarAreaBottom.ironType = this.cboRebarTypeBottom.Text;
            this.reinfTypeLintel.rebarAreaBottom.number = this.itUserControlNumberIronBottom.IntegerValue;
            this.reinfTypeLintel.rebarAreaBottom.excess = this.itUserControlIronExcessBottom.DoubleValue;

            this.reinfTypeLintel.rebarRectStirrups.ironType = this.cboRebarTypeStirrup.Text;
            this.reinfTypeLintel.rebarRectStirrups.distanceStirrups = this.itUserControlDistanceStirrups.DoubleValue;
            this.reinfTypeLintel.rebarRectStirrups.stirrupProfile = this.cboRebarShape.Text;
            
            // The localised "none" entry is stored as an empty string. When the dialog reopens,
            // that empty name usually matches no listed parameter, so the shape handler leaves the
            // list on index 0, which is "none" again.
            if (this.cboShapeParam1.Text == Localisation.Localise("cfgNoneSelection"))
            {
                this.reinfTypeLintel.rebarRectStirrups.profileParam[0] = string.Empty;
            }
            else
            {
                this.reinfTypeLintel.rebarRectStirrups.profileParam[0] = this.cboShapeParam1.Text;
            }
            
            if (this.cboShapeParam2.Text == Localisation.Localise("cfgNoneSelection"))
            {
                this.reinfTypeLintel.rebarRectStirrups.profileParam[1] = string.Empty;
            }
            else
            {
                this.reinfTypeLintel.rebarRectStirrups.profileParam[1] = this.cboShapeParam2.Text;
            }
            
            if (this.cboShapeParam3.Text == Localisation.Localise("cfgNoneSelection"))
            {
                this.reinfTypeLintel.rebarRectStirrups.profileParam[2] = string.Empty;
            }
            else
            {
                this.reinfTypeLintel.rebarRectStirrups.profileParam[2] = this.cboShapeParam3.Text;
            }
            
            if (this.cboShapeParam4.Text == Localisation.Localise("cfgNoneSelection"))
            {
                this.reinfTypeLintel.rebarRectStirrups.profileParam[3] = string.Empty;
            }
            else
            {
                this.reinfTypeLintel.rebarRectStirrups.profileParam[3] = this.cboShapeParam4.Text;
            }

            // cmdOk also carries DialogResult.OK in the designer; setting it here and calling
            // Close ends a modal ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// While the height runs to the top edge of the wall, the typed lintel height cannot be
        /// edited; unchecking makes it editable again. The stored value stays in the control either
        /// way.
        /// </summary>
        private void checkBox_BisOberkanteWand_CheckedChanged(object sender, EventArgs e)
        {
            this.itUserControlLintelHeight.EnabledTextBox = !this.chkToTopEdgeWall.Checked;
        }

        /// <summary>
        /// Rebuilds the four parameter lists whenever the stirrup shape changes, including the
        /// change Load triggers when it sets SelectedIndex.
        /// </summary>
        private void comboBox_Biegeform_SelectedIndexChanged(object sender, EventArgs e)
        {
            string temp_biegeform;
            string temp_param1;
            string temp_param2;
            string temp_param3;
            string temp_param4;
            // Only a call that sees empty shape text before the flag is set reads the stored
            // profile; every later call reads the current controls.
            if (!this.m_bProfileParamInitialised && (this.cboRebarShape.Text == null || this.cboRebarShape.Text.Length <= 0))
            {
                this.m_bProfileParamInitialised = true;
                temp_biegeform = this.reinfTypeLintel.rebarRectStirrups.stirrupProfile;
                temp_param1 = this.reinfTypeLintel.rebarRectStirrups.profileParam[0];
                temp_param2 = this.reinfTypeLintel.rebarRectStirrups.profileParam[1];
                temp_param3 = this.reinfTypeLintel.rebarRectStirrups.profileParam[2];
                temp_param4 = this.reinfTypeLintel.rebarRectStirrups.profileParam[3];
            }
            else
            {
                temp_biegeform = this.cboRebarShape.Text;
                temp_param1 = this.cboShapeParam1.Text;
                temp_param2 = this.cboShapeParam2.Text;
                temp_param3 = this.cboShapeParam3.Text;
                temp_param4 = this.cboShapeParam4.Text;
            }

            // The lists are cleared and rebuilt on each change, with "none" always first at index
            // 0.
            this.cboShapeParam1.Items.Clear();
            this.cboShapeParam2.Items.Clear();
            this.cboShapeParam3.Items.Clear();
            this.cboShapeParam4.Items.Clear();

            // optional "none"
            this.cboShapeParam1.Items.Add(Localisation.Localise("cfgNoneSelection"));
            this.cboShapeParam2.Items.Add(Localisation.Localise("cfgNoneSelection"));
            this.cboShapeParam3.Items.Add(Localisation.Localise("cfgNoneSelection"));
            this.cboShapeParam4.Items.Add(Localisation.Localise("cfgNoneSelection"));

            var rebarShapes = this.reinfTypeLintel.doc.getRebarShapes();
            foreach (var rebarShape in rebarShapes)
            {
                // Only the shape whose name equals the chosen one is read; if no shape matches,
                // the lists hold only "none" and no selection is set.
                if (rebarShape.Name != temp_biegeform)
                {
                    continue;
                }

                var parameterSet = rebarShape.Parameters;
                // The index counts listed parameters from 1 because "none" sits at 0. Example:
                // listed parameters A, B, C with stored profileParam[1] = "B" give index2 = 2,
                // which selects B in the second list. A stored name that the shape lacks leaves 0,
                // which selects "none".
                int index = 0;
                int index1 = 0;
                int index2 = 0;
                int index3 = 0;
                int index4 = 0;
                foreach (Parameter parameter in parameterSet)
                {
                    // Only parameter names of at most two characters are listed; longer names are
                    // skipped and do not advance the index.
                    if (parameter.Definition.Name.Length <= 2)
                    {
                        index++;
                        this.cboShapeParam1.Items.Add(parameter.Definition.Name);
                        this.cboShapeParam2.Items.Add(parameter.Definition.Name);
                        this.cboShapeParam3.Items.Add(parameter.Definition.Name);
                        this.cboShapeParam4.Items.Add(parameter.Definition.Name);
                        if (parameter.Definition.Name == this.reinfTypeLintel.rebarRectStirrups.profileParam[0])
                        {
                            index1 = index;
                        }

                        if (parameter.Definition.Name == this.reinfTypeLintel.rebarRectStirrups.profileParam[1])
                        {
                            index2 = index;
                        }

                        if (parameter.Definition.Name == this.reinfTypeLintel.rebarRectStirrups.profileParam[2])
                        {
                            index3 = index;
                        }

                        if (parameter.Definition.Name == this.reinfTypeLintel.rebarRectStirrups.profileParam[3])
                        {
                            index4 = index;
                        }
                    }
                }

                this.cboShapeParam1.SelectedIndex = index1;
                this.cboShapeParam2.SelectedIndex = index2;
                this.cboShapeParam3.SelectedIndex = index3;
                this.cboShapeParam4.SelectedIndex = index4;
                // Stops after the first shape with the chosen name, so a later shape with the same
                // name is never read.
                break;
            }
        }

        /// <summary>
        /// Restores the thread cultures saved in the constructor, whether the form closed through
        /// OK, Cancel or the window frame.
        /// </summary>
        private void ItDlgReinfTypeLintel_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = mOrigCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = mOrigUICulture;
        }

        /// <summary>
        /// Called whenever a numeric input finishes validation; it hands the form and the OK button
        /// to ValidatableUserControl.ToggleControlEnableState to set whether OK is enabled.
        /// </summary>
        public void userControl_Validated(object sender, EventArgs args)
        {
            ValidatableUserControl.ToggleControlEnableState(this, this.cmdOk);
        }
    }
}
