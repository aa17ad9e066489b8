/*
 * Edits the hollow-core slab splitting settings held in an ItCfgNode: gap width, strand diameter,
 * minimum element width, plus a family/type combo pair for the slab and one for the gap profile.
 * load copies node values into the controls, fills the combos through
 * ItDlgConfig.setComboBoxFamily from FamiliesProvider lists, and then registers the range checks.
 * GetSplittingData writes the controls back into a node. The selection handlers use the node and
 * document saved by load, so load has to run before the combos change.
 */
using System;
using System.Windows.Forms;

using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.UserInterface;

namespace Autodesk.Precast.UI.Config
{
    public partial class UserControlHCSlabSplit : ValidatableUserControl
    {
        /// <summary>
        /// Set only by load, and only when both arguments are non-null.
        /// </summary>
        private ItCfgNode _nodeHCSlab;
        private DocumentWrapper _activeDoc;
        public UserControlHCSlabSplit()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it is given already exist.
            JalranixLocalisation.Localisation.Localise(this);
            RegisterValidatingEvent();
        }

        void RegisterControlValidations()
        {
            // Strand diameter gets two checks, both of which must pass. Its limits are written in
            // metres and passed through MeterToFeet before they are registered.
            userControlGap.addDoubleValidityCheck(ItExtensions.Ge, 0, UiValidator.msgMustBeGreaterThan);
            userControlMinWidth.addDoubleValidityCheck(ItExtensions.Gt, 0, UiValidator.msgMustBeGreaterThan);
            userControlStrandsDiameter.addDoubleValidityCheck(ItExtensions.Ge, 0.005.MeterToFeet(), UiValidator.msgMustBeGreaterThan);
            userControlStrandsDiameter.addDoubleValidityCheck(ItExtensions.Le, 0.02.MeterToFeet(), UiValidator.msgMustBeLessThenOrEqual);
        }

        public void load(DocumentWrapper doc, ItCfgNode node)
        {
            if (node.isNotNull() && doc.isNotNull())
            {
                _nodeHCSlab = node;
                _activeDoc = doc;
            }
            else
                return;

            // A missing child node reads as 0, so absent settings show as zero instead of failing.
            Func<ItCfgNode, double> getNodesDoubleValue = (nodeDouble) =>
            {
                return nodeDouble.isNull() ? 0 :
                nodeDouble.valueAsDouble;
            };

            userControlGap.DoubleValue = getNodesDoubleValue(node["GapWidth"]);
            userControlStrandsDiameter.DoubleValue = getNodesDoubleValue(node["HCSlabStrandDiameter"]);
            userControlMinWidth.DoubleValue = getNodesDoubleValue(node["MinElementWidth"]);

            string lclFamilySizeSelectionRule;
            // The selection rule returned through out goes straight to setComboBoxFamily; the
            // profile call below overwrites it with the rule for its own family group.
            var lclFamilyNames = FamiliesProvider.GetFamilyNames(ProductType.HCS, FamilyGroup.HollowStiffener, out lclFamilySizeSelectionRule, false);

            var lclNode = node["HCSlabFamily"];
            if (lclNode.isNotNull())
            {
                ItDlgConfig.setComboBoxFamily(doc, cmbHCSlabFamilyName, cmbHCSlabFamilyType,
                    lclFamilyNames, lclNode, ProductType.HCS,
                    true, false, lclFamilySizeSelectionRule, false);
            }

            lclFamilyNames = FamiliesProvider.GetFamilyNames(ProductType.HCS, FamilyGroup.ProfileStiffener, out lclFamilySizeSelectionRule, false);

            lclNode = node["HCSlabDivProfile"];
            if (lclNode.isNotNull())
            {
                ItDlgConfig.setComboBoxFamily(doc, cmbHCSlabProfileName, cmbHCSlabProfileType,
                    lclFamilyNames, lclNode, ProductType.HCS,
                    true, true, lclFamilySizeSelectionRule, true);
            }

            // Runs after the values are loaded, and only on the path where node and doc were both
            // non-null.
            RegisterControlValidations();
        }
        /// <summary>
        /// Child nodes that don't exist are skipped, so only settings already in the tree are
        /// written.
        /// </summary>
        public void GetSplittingData(ItCfgNode node)
        {
            if (node.isNull())
                return;

            Action<ItCfgNode, double> setNodesDoubleValue = (nodeDouble, value) =>
            {
                if (nodeDouble.isNull())
                    return;

                nodeDouble.valueAsDouble = value;
            };

            setNodesDoubleValue(node["GapWidth"], userControlGap.DoubleValue);
            setNodesDoubleValue(node["HCSlabStrandDiameter"], userControlStrandsDiameter.DoubleValue);
            setNodesDoubleValue(node["MinElementWidth"], userControlMinWidth.DoubleValue);

            Action<ItCfgNode, string> setNodesStringValue = (nodeString, value) =>
            {
                if (nodeString.isNull())
                    return;

                nodeString.value = value;
            };

            string lclFamilyName = string.Empty;
            string lclTypeName = string.Empty;
            string lclProfileName = string.Empty;
            string lclProfileType = string.Empty;
            // SelectedItem as string gives null when nothing is selected, and that null is what
            // gets written.
            lclFamilyName = cmbHCSlabFamilyName.SelectedItem as string;
            lclTypeName = cmbHCSlabFamilyType.SelectedItem as string;

            // Index 0 and no selection both leave the profile name and type empty, which clears
            // them in the config.
            if (cmbHCSlabProfileName.SelectedIndex > 0)
            {
                lclProfileName = cmbHCSlabProfileName.SelectedItem as string;
                lclProfileType = cmbHCSlabProfileType.SelectedItem as string;
            }

            setNodesStringValue(node[ItConfig.formatConfigNodePath("HCSlabFamily", "FamilyName")], lclFamilyName);
            setNodesStringValue(node[ItConfig.formatConfigNodePath("HCSlabFamily", "FamilyType")], lclTypeName);
            setNodesStringValue(node[ItConfig.formatConfigNodePath("HCSlabDivProfile", "FamilyName")], lclProfileName);
            setNodesStringValue(node[ItConfig.formatConfigNodePath("HCSlabDivProfile", "FamilyType")], lclProfileType);
        }

        private void ProfileName_SelectionChanged(object sender, EventArgs e)
        {
            //Both Profile and Family Combo contain: 0th position = "No_Profile/No_Family"
            ItCfgNode slabRoot = _nodeHCSlab["HCSlabDivProfile"];
            // Refills the profile type combo for the chosen name from the HCSlabDivProfile node,
            // then disables it if no real profile is selected.
            ItDlgConfig.resetComboBox(_activeDoc, cmbHCSlabProfileType, cmbHCSlabProfileName.Text, slabRoot, true);
            DisableCombos();
        }

        private void FamilyName_SelectionChanged(object sender, EventArgs e)
        {
            // Same refill for the slab family type combo, except the last argument to
            // resetComboBox is false instead of true.
            ItCfgNode slabRoot = _nodeHCSlab["HCSlabFamily"];
            ItDlgConfig.resetComboBox(_activeDoc, cmbHCSlabFamilyType, cmbHCSlabFamilyName.Text, slabRoot, false);
            DisableCombos();
        }

        /// <summary>
        /// Only ever sets Enabled to false, and only for the profile type combo; nothing in this
        /// class sets it back to true.
        /// </summary>
        void DisableCombos()
        {
            //Both Profile and Family Combo contain: 0th position = "No_Profile/No_Family"
            if (cmbHCSlabProfileName.SelectedIndex <= 0)
            {
                cmbHCSlabProfileType.Enabled = false;
            }
        }
    }
}
