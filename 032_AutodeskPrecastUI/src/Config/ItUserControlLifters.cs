/*
 * Shows and edits the lifter and bracing-insert settings held in a configuration node, for use
 * inside a dialog. initDialog must run first: it stores the document, node and product type that
 * every later call and event handler reads, fills the numeric boxes and combo boxes from the node,
 * then sets enabled states and validity checks. getDataFromDlg later writes the control values
 * back into the same node. Changing the lifter or bracing family refills the matching type combo
 * box and re-evaluates which controls are enabled, and the percent checkbox switches between an
 * absolute distance box and a percent spinner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.UserInterface;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Precast.UI.Config
{
    /// <summary>
    /// Control to configure the lifters and bracing inserts. 
    /// </summary>
    public partial class ItUserControlLifters : ValidatableUserControl
    {
        #region Attributes

        /// <summary>
        /// revit document
        /// </summary>
        private Document m_doc = null;

        /// <summary>
        /// reference to the current cfg node of the dropbox
        /// </summary>
        private ItCfgNode m_node = null;

        /// <summary>
        /// list of all possible distances for the bracing inserts
        /// </summary>
        private List<string> listDistanceBracingInsertsTo = new List<string>() { "cfgDistanceBracingInsertToUpperEdge", "cfgDistanceBracingInsertToLowerEdge" };

        /// <summary>
        /// List of all possible position for bracing inserts
        /// </summary>
        private List<string> listPositionBracingInserts = new List<string>() { "cfgNone", "cfgBracingInsertPositionOnViewSide", "cfgBracingInsertPositionOnOppositeToViewSide", "cfgBracingInsertPositionOnBothSide" };

        private ProductType m_productType;

        ///<summary>
        /// An indicator if the control should show the textedit for the min distance to a main girder
        ///</summary>
        [Description("true, if the control should show the textbox for min distance to girder, otherwise false"), DefaultValue(false), Category("_IDAT")]
        public bool showMinDistanceBracingGirder { get; set; }

        #endregion

        #region Initialize

        /// <summary>
        /// Constructor.
        /// </summary>
        public ItUserControlLifters()
        {
            // The designer-built controls must exist before Localise walks this control, so the
            // order of these two calls matters.
            InitializeComponent();
            JalranixLocalisation.Localisation.Localise(this);

            RegisterValidatingEvent();
        }

        ////
        //// Data Handling
        ////
        
        /// <summary>
        /// Initializes the 'Lifting' dialog.
        /// </summary>
        /// <param name="productType">SLAB or STAIR</param>
        /// <param name="node">INFO</param>
        /// <param name="bSetData">True, if the dialog should be filled with data from bridgeitconfig.xml, otherwise data will be retrieved from the ui and written to the bridgeitconfig.xml</param>
        public void initDialog(Document doc, ProductType productType, ItCfgNode node, bool bSetData)
        {
            // All three are kept for later use by getDataFromDlg and the selection handlers, which
            // read m_node and m_doc without checking them.
            m_doc = doc;
            m_node = node;
            m_productType = productType;

            // hide the textbox MinDistanceToGirder if there shouldn't be shown
            if (!showMinDistanceBracingGirder)
            {
                // The group box and the whole control shrink by the girder box height so the
                // hidden box leaves no empty gap.
                groupBoxBracingInserts.Height -= itUserControlMinDistanceBracingGirder.Height;
                Height -= itUserControlMinDistanceBracingGirder.Height;
                // Disabled as well as hidden; getDataFromDlg also skips this value while the
                // property is false, so the stored girder distance stays untouched.
                itUserControlMinDistanceBracingGirder.Enabled = false;
                itUserControlMinDistanceBracingGirder.Visible = false;
            }
            else
            {
                // Read only when the box is shown, matching the write in getDataFromDlg.
                itUserControlMinDistanceBracingGirder.DoubleValue = node[ItConfig.formatConfigNodePath("BracingInserts", "MinDistanceToGirder")].valueAsDouble;
            }

            // get liftings
            itUserControlMinDistanceLifterEdge.DoubleValue = node[ItConfig.formatConfigNodePath("Lifters", "MinDistanceLifterEdge")].valueAsDouble;
            // Each lifter value sits under a path built from the "Lifters" section and its key,
            // the same paths getDataFromDlg writes back to.
            itUserControlMinDistanceLifterOpening.DoubleValue = node[ItConfig.formatConfigNodePath("Lifters", "MinDistanceLifterOpening")].valueAsDouble;
            itUserControlMaximumWeightLifter.DoubleValue = node[ItConfig.formatConfigNodePath("Lifters", "MaxWeightPerLifter")].valueAsDouble;
            itUserControlSideLiftersMinHeight.DoubleValue = node[ItConfig.formatConfigNodePath("Lifters", "SideLiftersMinimumHeight")].valueAsDouble;

            // Unlike the girder distance, this bracing value is loaded whatever
            // showMinDistanceBracingGirder is set to.
            itUserControlMinDistanceBracingToOpening.DoubleValue = node[ItConfig.formatConfigNodePath("BracingInserts", "MinDistanceBracingToOpening")].valueAsDouble;

            // get all lifter and bracinginsert family types
            string tooltip = null;
            // One family list and one tooltip text serve both the lifter and the bracing-insert
            // combo boxes, and the tooltip is also passed to the position and distance combo boxes
            // below.
            List<string> allFamilies = FamiliesProvider.GetFamilyNames(productType, FamilyGroup.LifterBracing, out tooltip, false);

            // set tooltip for combobox
            ToolTip toolTip = new ToolTip();
            // The tooltip is attached here only to cboLifters; the other combo boxes get the text
            // through the ItDlgConfig calls.
            toolTip.SetToolTip(cboLifters, tooltip);

            // init lifters
            ItDlgConfig.setComboBoxFamily(doc, cboLifters, cboLiftersType, allFamilies, node[ItConfig.formatConfigNodePath("Lifters", "Lifters")], productType, bSetData, false, tooltip, true);
            // init bracing inserts
            ItDlgConfig.setComboBoxFamily(doc, cboBracingInserts, cboBracingInsertsType, allFamilies, node[ItConfig.formatConfigNodePath("BracingInserts", "BracingInserts")], productType, bSetData, false, tooltip, true);

            // init distances
            ItDlgConfig.setCheckBox(chkBracingInsertDistanceInPercent, node[ItConfig.formatConfigNodePath("BracingInserts", "MinDistanceInPercent")], bSetData);
            // Called directly because setting Checked to the value it already has raises no
            // CheckedChanged event, so the handler alone would leave the visibility out of step.
            updateDistancePercentageControls(chkBracingInsertDistanceInPercent);

            ItCfgNode distanceNode = node[ItConfig.formatConfigNodePath("BracingInserts", "DistanceBracingInserts")];
            // A missing distance node gives 0, which the greater-than-zero check added in
            // setValidityChecks then reports.
            double distance = distanceNode.isNull() ? 0 : distanceNode.valueAsDouble;
            
            ItCfgNode percentDistance = node[ItConfig.formatConfigNodePath("BracingInserts", "PercentBracingInserts")];
            // A missing percent node gives 10; a stored value outside 1 to 99 is replaced by 25,
            // e.g. a stored 0 becomes 25 and a stored 50 stays 50.
            double percent = percentDistance.isNull() ? 10 : percentDistance.valueAsDouble;
            if (percent < 1 || percent > 99)
            {
                percent = 25;
            }
            
            // Safe to assign only because percent was limited above: NumericUpDown throws
            // ArgumentOutOfRangeException for values outside its designer range of 1 to 99.
            updDistanceBracingInserts.Value = (decimal)percent;
            itUserControlDistBracingInserts.DoubleValue = distance;

            // init combobox der bracing inserts
            ItDlgConfig.setComboBox(cboDistanceBracingInsertsTo, listDistanceBracingInsertsTo, node[ItConfig.formatConfigNodePath("BracingInserts", "DistanceBracingInsertsTo")], bSetData, tooltip, true, true);
            // Items come from the four keys in listPositionBracingInserts, the first being the
            // none entry.
            ItDlgConfig.setComboBox(cboPositionBracingInserts, listPositionBracingInserts, node[ItConfig.formatConfigNodePath("BracingInserts", "PositionBracingInserts")], bSetData, tooltip, true, true);

            // Runs after all combo boxes are filled, since it decides enabled states from their
            // SelectedIndex.
            DisableControls();

            setValidityChecks();
        }

        /// <summary>
        /// Adds a greater-than-zero check to each of the seven numeric text controls; the percent
        /// spinner has none here because its own minimum and maximum bound it.
        /// </summary>
        private void setValidityChecks()
        {
            this.itUserControlMinDistanceLifterEdge.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            this.itUserControlMinDistanceLifterOpening.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            this.itUserControlMaximumWeightLifter.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            this.itUserControlSideLiftersMinHeight.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            this.itUserControlMinDistanceBracingToOpening.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            this.itUserControlMinDistanceBracingGirder.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            itUserControlDistBracingInserts.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
        }
        /// <summary>
        /// gets the data from the ui and writes it to node
        /// </summary>
        public void getDataFromDlg()
        {
            // get lifters
            ItCfgNode cfgNode = m_node[ItConfig.formatConfigNodePath("Lifters", "MinDistanceLifterEdge")];
            // A value is written only when the node lookup returns a node; the same guard is
            // repeated for each setting below.
            if (cfgNode != null)
            {
                cfgNode.value = itUserControlMinDistanceLifterEdge.DoubleValue.toStringCfg();
            }

            cfgNode = m_node[ItConfig.formatConfigNodePath("Lifters", "MinDistanceLifterOpening")];
            if (cfgNode != null)
            {
                cfgNode.value = itUserControlMinDistanceLifterOpening.DoubleValue.toStringCfg();
            }

            cfgNode = m_node[ItConfig.formatConfigNodePath("Lifters", "MaxWeightPerLifter")];
            if (cfgNode != null)
            {
                cfgNode.value = itUserControlMaximumWeightLifter.DoubleValue.toStringCfg();
            }

            cfgNode = m_node[ItConfig.formatConfigNodePath("Lifters", "SideLiftersMinimumHeight")];
            if (cfgNode != null)
            {
                cfgNode.value = itUserControlSideLiftersMinHeight.DoubleValue.toStringCfg();
            }            

            // Stores the chosen lifter family together with its type from the second combo box.
            ItDlgConfig.getComboBoxFamily(m_node[ItConfig.formatConfigNodePath("Lifters", "Lifters")], cboLifters, cboLiftersType);

            // get bracing inserts
            cfgNode = m_node[ItConfig.formatConfigNodePath("BracingInserts", "MinDistanceInPercent")];
            if (cfgNode != null)
            {
                // Stored as a bool rather than through toStringCfg like the distances.
                cfgNode.valueAsBool = chkBracingInsertDistanceInPercent.Checked;
            }
            
            cfgNode = m_node[ItConfig.formatConfigNodePath("BracingInserts", "DistanceBracingInserts")];
            if (cfgNode != null)
            {
                // Both the absolute distance and the percent are written whichever mode the
                // checkbox selects, so switching modes keeps both stored values.
                cfgNode.value = itUserControlDistBracingInserts.DoubleValue.toStringCfg();
            }            

            cfgNode = m_node[ItConfig.formatConfigNodePath("BracingInserts", "PercentBracingInserts")];
            if (cfgNode != null)
            {
                // The spinner's decimal is written with decimal.ToString instead of toStringCfg.
                cfgNode.value = updDistanceBracingInserts.Value.ToString();
            }  

            // update distance bracing inserts to
            cfgNode = m_node[ItConfig.formatConfigNodePath("BracingInserts", "DistanceBracingInsertsTo")];
            // Nothing is written when either the node or a selected item is missing; the selected
            // item is read as an ItComboboxItemCfg and its val() is stored.
            if (cfgNode.isNotNull() && cboDistanceBracingInsertsTo.SelectedItem.isNotNull())
            {
                cfgNode.value = (cboDistanceBracingInsertsTo.SelectedItem as ItComboboxItemCfg).val();
            }

            // update distance bracing inserts side
            cfgNode = m_node[ItConfig.formatConfigNodePath("BracingInserts", "PositionBracingInserts")];
            if (cfgNode.isNotNull() && cboPositionBracingInserts.SelectedItem.isNotNull())
            {
                cfgNode.value = (cboPositionBracingInserts.SelectedItem as ItComboboxItemCfg).val();
            }

            // Stores the chosen bracing-insert family together with its type.
            ItDlgConfig.getComboBoxFamily(m_node[ItConfig.formatConfigNodePath("BracingInserts", "BracingInserts")], cboBracingInserts, cboBracingInsertsType);

            // get distanceMinBracing
            if (showMinDistanceBracingGirder)
            {
                // Written only when the girder box is shown, mirroring initDialog.
                cfgNode = m_node[ItConfig.formatConfigNodePath("BracingInserts", "MinDistanceToGirder")];
                if (cfgNode != null)
                {
                    cfgNode.value = itUserControlMinDistanceBracingGirder.DoubleValue.toStringCfg();
                }
            }

            // Written whatever showMinDistanceBracingGirder is set to, as in initDialog.
            cfgNode = m_node[ItConfig.formatConfigNodePath("BracingInserts", "MinDistanceBracingToOpening")];
            if (cfgNode != null)
            {
                cfgNode.value = itUserControlMinDistanceBracingToOpening.DoubleValue.toStringCfg();
            }            
        }
        #endregion Initialize

        #region  Event handling
        /// <summary>
        /// event when new lifters is selected. New selection must be stored in m_node.
        /// </summary>
        /// <param name="sender">NA</param>
        /// <param name="e">NA</param>
        private void comboBoxLifters_SelectedValueChanged(object sender, EventArgs e)
        {
            // The stored family type sits one level below the lifter family path.
            ItCfgNode cfgNodeItemType = m_node[ItConfig.formatConfigNodePath("Lifters", "Lifters", "FamilyType")];

            // Refills the type combo box for the family name now shown in cboLifters, using the
            // stored type node.
            ItDlgConfig.resetComboBox(m_doc, cboLiftersType, cboLifters.Text, cfgNodeItemType, false);

            // Choosing index 0 here turns off the lifter settings and the whole bracing group.
            DisableControls();
        }

        /// <summary>
        /// event when new bracing insert is selected. New selection must be stored in m_node.
        /// </summary>
        /// <param name="sender">NA</param>
        /// <param name="e">NA</param>
        private void comboBoxBracingInserts_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same pattern as the lifter handler, using the bracing-insert family's FamilyType
            // sub-node.
            ItCfgNode cfgNodeItemType = m_node[ItConfig.formatConfigNodePath("BracingInserts", "BracingInserts", "FamilyType")];

            ItDlgConfig.resetComboBox(m_doc, cboBracingInsertsType, cboBracingInserts.Text, cfgNodeItemType, false);

            // Index 0 here disables only the bracing detail controls; the lifter controls stay as
            // they are.
            DisableControls();
        }

        /// <summary>
        /// visibility of distanceBracingInserts and percentBracingInserts checkBox
        /// </summary>
        /// <param name="sender">NA</param>
        /// <param name="e">NA</param>
        private void checkBoxBracingInsertsDistanceInPercent_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            // Returns at once if the event comes from something other than a CheckBox.
            if (cb.isNull()) { return; }
            updateDistancePercentageControls(cb);
        }

        #endregion Event handling
        #region Helper

        private void updateDistancePercentageControls(CheckBox chk)
        {
            // When checked, the percent label and spinner show and the absolute distance text box
            // hides; when unchecked, the reverse.
            lblPercentBracing.Visible = chk.Checked;
            updDistanceBracingInserts.Visible = chk.Checked;
            itUserControlDistBracingInserts.VisibleTextBox = !chk.Checked;
            // Resets an out-of-range spinner value to 25, the same fallback initDialog uses.
            if (updDistanceBracingInserts.Value < 1 || updDistanceBracingInserts.Value > 99)
            {
                updDistanceBracingInserts.Value = 25;
            }
        }

        /// <summary>
        /// Index 0 is the none entry in both family combo boxes. The family combo boxes themselves
        /// always stay enabled so another family can be chosen.
        /// </summary>
        private void DisableControls()
        {
            // comboBox.SelectedIndex = 0 ==> 'none' selected, therefor disable all other controls

            bool enabled = cboLifters.SelectedIndex != 0;
            // With no lifter chosen, the whole bracing group box is disabled, so bracing settings
            // only take effect once a lifter is chosen.
            groupBoxBracingInserts.Enabled = enabled;
            cboLiftersType.Enabled = enabled;
            itUserControlMinDistanceLifterEdge.Enabled = enabled;
            itUserControlMinDistanceLifterOpening.Enabled = enabled;
            itUserControlMaximumWeightLifter.Enabled = enabled;
            itUserControlSideLiftersMinHeight.Enabled = enabled;
                       
            // This second block only matters while the group box is enabled, because child
            // controls of a disabled container stay disabled whatever their own Enabled value.
            enabled = cboBracingInserts.SelectedIndex != 0;
            itUserControlDistBracingInserts.Enabled = enabled;
            lblLiftersTo.Enabled = enabled;
            cboDistanceBracingInsertsTo.Enabled = enabled;
            chkBracingInsertDistanceInPercent.Enabled = enabled;
            lblPositionBracingInserts.Enabled = enabled;
            cboPositionBracingInserts.Enabled = enabled;
            cboBracingInsertsType.Enabled = enabled;
            itUserControlMinDistanceBracingToOpening.Enabled = enabled;
            // Also toggled when the girder box is hidden; it stays invisible either way.
            itUserControlMinDistanceBracingGirder.Enabled = enabled;
        }

        #endregion
    }
}
