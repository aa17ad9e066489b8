/*
 * Edits the shop drawing section of a configuration tree against a Revit document. load stores the
 * section node and document, then fills the template family/type combo pair, the center-of-gravity
 * family/type pair, two embedded dimension-line controls and a list of linear dimension types.
 * btnOk_Click writes the same choices back into the node it is given. The two selection-changed
 * handlers depend on NodeShopDrawing and ActiveDocument as set by load. The chosen dimension type
 * is also kept in shared recently used data, so a later load can preselect it when the
 * configuration does not name one that exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalranix;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Autodesk.Precast.UI.General;
using Autodesk.Revit.DB;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Config
{
    public partial class ItUserControlShopDrawing : ValidatableUserControl
    {
        public Document ActiveDocument { get; set; }
        /// <summary>
        /// Name of the recently used section dictionary, shared with other users of that data; the
        /// constant below is the key for the dimension type inside it.
        /// </summary>
        private const string _NodeConfiguration = "configuration";
        private const string _NodeDimensionType = "ShopDrawingDimensionType";

        /// <summary>
        /// Localised placeholder that load adds as the first dimension type entry, so index 0 means
        /// no dimension type.
        /// </summary>
        private readonly string _cfgNoSelection = Localisation.Localise("cfgNoSelection");

        public ItUserControlShopDrawing()
        {
            InitializeComponent();
            Localisation.Localise(this);
            RegisterValidatingEvent();
        }

        /// <summary>
        /// Kept from load so the selection-changed handlers can find the FamilyType child nodes
        /// under it.
        /// </summary>
        private ItCfgNode NodeShopDrawing { get; set; }

        public void load(Document doc, ItCfgNode nodeShopDrawing, ProductType productType)
        {
            // With either argument null, nothing is filled and NodeShopDrawing and ActiveDocument
            // keep their earlier values.
            if (nodeShopDrawing.isNull() || doc.isNull()) return;

            NodeShopDrawing = nodeShopDrawing;
            ActiveDocument = doc;

            #region Template info

            {
                // load family/types
                {
                    ItCfgNode NodeTemplateFamily = nodeShopDrawing["Template"];

                    string eRootFolder;
                    // Template families come from the detail components of the given product type,
                    // whereas the center-of-gravity list below always uses
                    // ProductType.PrecastComponents and FamilyGroup.Models, whatever productType
                    // is.
                    var families = FamiliesProvider.GetFamilyNames(productType, FamilyGroup.DetailComponents,
                        out eRootFolder, false);

                    // Fills the family combo and its paired type combo from the family list, using
                    // NodeTemplateFamily for the current choice.
                    ItDlgConfig.setComboBoxFamily(doc, cboTemplateSheet, cboTemplateSheetType, families,
                        NodeTemplateFamily,
                        productType, true, false, eRootFolder, true);
                }
            }

            #endregion

            #region CenterOfGravity info

            {
                // load family/types
                {
                    ItCfgNode NodeCenterOfGravityFamily = nodeShopDrawing["CenterOfGravityDisplayFamily"];

                    string eRootFolder;
                    var families = FamiliesProvider.GetFamilyNames(ProductType.PrecastComponents, FamilyGroup.Models,
                        out eRootFolder, false);

                    ItDlgConfig.setComboBoxFamily(doc, cboCenterOfGravity, cboCenterOfGravityType, families,
                        NodeCenterOfGravityFamily,
                        productType, true, false, eRootFolder, true);
                }
            }

            #endregion

            #region ShopDrawingContainer

            // The embedded controls read their own values from the same section node, and
            // btnOk_Click writes them back through their getDataFromControl methods.
            itUserControlDimLinesDistances.initDialog(doc, nodeShopDrawing);

            #endregion

            #region ShopDrawingDimLineDescription

            itUserControlDimLineDescription.initDialog(nodeShopDrawing);

            #endregion

            #region Dimension Style

            // Added before the document's types so the placeholder sits at index 0, the entry the
            // fallback at the end of load selects.
            cboDimensionTypes.Items.Add(_cfgNoSelection);

            var allDimensionTypes = new FilteredElementCollector(doc).OfClass(typeof(DimensionType));

            foreach (DimensionType st in allDimensionTypes)
            {
                // Only linear styles are offered; for example, angular or radial dimension types
                // are skipped.
                if (st.StyleType == DimensionStyleType.Linear)
                {
                    cboDimensionTypes.Items.Add(st.Name);
                }
            }

            cboDimensionTypes.adjustComboDropDownWidth();

            ItRecentlyUsed recentlyUsedData = ItRecentlyUsed.getRecentlyUsedData();
            Dictionary<string, string> dict = recentlyUsedData.getLiveDict(_NodeConfiguration);

            // When the key is absent, recentlyUsedDimensionStyle stays null, and the null check
            // further down handles that.
            dict.TryGetValue(_NodeDimensionType, out string recentlyUsedDimensionStyle);

            // Priority of the preselection: an empty node value forces the placeholder, and a node
            // value found in the list overrides the recent one. A node value missing from the list
            // keeps the recent one. For example, if the node names a type the document lacks and
            // the recent data holds a listed type, the recent type is selected.
            ItCfgNode nodeDimensionStyle = nodeShopDrawing["DimensionType"];
            if (nodeDimensionStyle.isNotNull())
            {
                if (string.IsNullOrEmpty(nodeDimensionStyle.value))
                {
                    // switch to _cfgNoSelection
                    recentlyUsedDimensionStyle = _cfgNoSelection;
                }
                else if (cboDimensionTypes.Items.Contains(nodeDimensionStyle.value))
                {
                    recentlyUsedDimensionStyle = nodeDimensionStyle.value;
                }
            }

            // A candidate not in the list, such as a type no longer in the document, falls back to
            // index 0, the placeholder.
            if (recentlyUsedDimensionStyle.isNotNull() && cboDimensionTypes.Items.Contains(recentlyUsedDimensionStyle))
            {
                cboDimensionTypes.Text = recentlyUsedDimensionStyle;
            }
            else
            {
                //select first element
                cboDimensionTypes.SelectedIndex = 0;
            }

            #endregion
        }

        public void btnOk_Click(Document doc, ItCfgNode nodeShopDrawing, ProductType a)
        {
            // Both child lookups are guarded so that a null section reaches the assertion below
            // instead of being indexed.
            ItCfgNode nodeTemplate =
                nodeShopDrawing.isNotNull() ? nodeShopDrawing["Template"] : null;
            ItCfgNode nodeCenterOfGravity =
                nodeShopDrawing.isNotNull() ? nodeShopDrawing["CenterOfGravityDisplayFamily"] : null;

            if (nodeShopDrawing.isNull() || nodeTemplate.isNull() || nodeCenterOfGravity.isNull())
            {
                ItDebug.assert(false, "Cfg node is null");
                return;
            }

            // Copies each family and type selection back into its child node.
            ItDlgConfig.getComboBoxFamily(nodeTemplate, cboTemplateSheet, cboTemplateSheetType);
            ItDlgConfig.getComboBoxFamily(nodeCenterOfGravity, cboCenterOfGravity, cboCenterOfGravityType);

            itUserControlDimLinesDistances.getDataFromControl(doc, nodeShopDrawing);
            itUserControlDimLineDescription.getDataFromControl(nodeShopDrawing);

            ItCfgNode nodeDimensionStyle = nodeShopDrawing["DimensionType"];
            if (nodeDimensionStyle.isNotNull())
            {
                // Stores the combo choice in the node through the placeholder-aware helper. The
                // node value that results is what gets remembered below.
                ItDlgConfig.getValueWithRespect2NoSelection(nodeDimensionStyle, cboDimensionTypes);

                // update recently used
                ItRecentlyUsed recentlyUsed = ItRecentlyUsed.getRecentlyUsedData();
                Dictionary<string, string> dict = recentlyUsed.getLiveDict(_NodeConfiguration);

                // Assigning through the indexer overwrites any earlier entry, so the key holds
                // only the last saved choice.
                dict[_NodeDimensionType] = nodeDimensionStyle.value;
                recentlyUsed.saveRecentlyUsedData(true);
            }
        }

        /// <summary>
        /// Rebuilds the template type list for the newly selected family, using the stored
        /// FamilyType node for the type, then refreshes the enabled state of both type combos.
        /// </summary>
        private void OnTemplateSelectedIndexChanged(object sender, EventArgs e)
        {
            ItCfgNode nodeSectionFamilyType = NodeShopDrawing[ItConfig.formatConfigNodePath("Template", "FamilyType")];
            ItDlgConfig.resetComboBox(ActiveDocument, cboTemplateSheetType
                , cboTemplateSheet.Text, nodeSectionFamilyType, false);
            DisableTypeCombos();
        }

        /// <summary>
        /// Same as the template handler, but for the center-of-gravity family and its type combo.
        /// </summary>
        private void OnCoGSelectedIndexChanged(object sender, EventArgs e)
        {
            ItCfgNode nodeSectionFamilyType = NodeShopDrawing[ItConfig.formatConfigNodePath("CenterOfGravityDisplayFamily", "FamilyType")];
            ItDlgConfig.resetComboBox(ActiveDocument, cboCenterOfGravityType
                , cboCenterOfGravity.Text, nodeSectionFamilyType, false);
            DisableTypeCombos();
        }

        private void DisableTypeCombos()
        {
            // A type combo is disabled only while its family combo is at index 0. Any other index,
            // including -1 for no selection, enables it.
            cboTemplateSheetType.Enabled = cboTemplateSheet.SelectedIndex != 0;
            cboCenterOfGravityType.Enabled = cboCenterOfGravity.SelectedIndex != 0;
        }
    }
}
