/*
 * Lets the user pick an area reinforcement type for the core part of one precast assembly. Create
 * loads the data stored on that part. On Load the combo box is filled with the names of the
 * ReinforcementType nodes in the config for the assembly's product type, and the part's current
 * type is matched against them by content. A type that matches no config entry appears as a
 * user-defined entry appended to the list, and its values are held in m_userDefinedReinf. After an
 * edit in a separate dialog the same matching chooses the selection again, and
 * GetAreaReinforcementType returns the values behind whatever is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Reinforcement;
using Jalranix.ZALRERIO.Config;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Slab
{
    public partial class DlgReinforcementSlab : Form
    {
        /// <summary>
        /// Read once from the localisation table and opened with Process.Start when help is
        /// requested on the dialog.
        /// </summary>
        private static readonly String helpLink = Localisation.Localise("DlgReinforcementHelpLink");

        /// <summary>
        /// Child node of each ReinforcementType config node; its value is the text shown in the
        /// combo box.
        /// </summary>
        private const String _nodeName = "Name";
        private const String _strWrongParameter = "getInstance of DlgReinforcementSlab should have at least one floor as parameter";
        private const String _strMissingInfo = "Missing info about reinforcement in Config";
        private const String _strNoValidInstance = "no valid instance for ItSlab";

        private ProductType m_productType;
        /// <summary>
        /// Set only inside setIndex, so that a selection change made by code can be told apart from
        /// one made by the user.
        /// </summary>
        private bool m_bIgnoreIndexAreaReinfTypeChanged;
        /// <summary>
        /// Values behind the user-defined combo entry. copyFrom fills it whenever a stored or
        /// edited type matches no config entry, and GetAreaReinforcementType copies it out again.
        /// </summary>
        ItReinfTypeAreaSlab m_userDefinedReinf = new ItReinfTypeAreaSlab();
        /// <summary>
        /// Data loaded from the assembly's core-shell part, or a fresh empty object when that part
        /// has nothing stored under ItBase.guid.
        /// </summary>
        private ItBasePart PrecastPart;
        private Document m_document;

        //********************************************
        //private methods
        private DlgReinforcementSlab()
        {
            InitializeComponent();
            Localisation.Localise(this);

            // Edit opens the editing dialog, and Modify fires on selection changes to toggle the
            // Edit button.
            userControlReinfType1.ReinforcementTypeEdited += new EventHandler(EventHandlerFunc_ReinfTypeEdit);
            userControlReinfType1.ReinforcementTypeModified += new EventHandler(EventHandlerFunc_ReinfTypeModify);
        }

        private DlgReinforcementSlab(AssemblyInstance assembly)
            : this()
        {
            m_document = assembly.Document;
            m_productType = assembly.productType();

            // The cast assumes the core-shell element is a Part, because the reinforcement data is
            // read from that part and not from the assembly.
            var part = (Part)assembly.getPartOfShellType(ShellType.Core);
            PrecastPart = part.load<ItBasePart>(ItBase.guid, false) ?? new ItBasePart();
        }

        private void DlgReinforcementSlab_Load(object sender, EventArgs e)
        {
            // Initialize the control
            userControlReinfType1.initialise();
            loadData();
        }

        // read all file paths for the given type of reinforcement in the config file
        private IList<ItCfgNode> getReinforcementNodes()
        {
            // The config path is chosen by the slab-area reinforcement kind and by the product
            // type taken from the assembly.
            var nodeBasePath = ItConfig.getNode(m_document, ItConfig.getPathReinfTypes(ReinforcementType.SlabArea, m_productType));
            if (nodeBasePath == null)
            {
                ItDebug.assert(false, _strMissingInfo);
                // Callers treat null as a missing config and stop filling or matching.
                return null;
            }

            return nodeBasePath.getNamedChildren("ReinforcementType");
        }

        // fill combo box for the product
        private bool fillCombobox()
        {
            var pathList = getReinforcementNodes();
            if (pathList == null)
            {
                return false;
            }

            foreach (var cfgNode in pathList)
            {
                userControlReinfType1.AddItemsToReinfTypeCombo(cfgNode[_nodeName].value);
            }

            return true;
        }

        /// <summary>
        /// Compares by content, not by name: each config node is read into a fresh object and
        /// tested with Equals. On a match, posIndex is the zero-based node position, for example 2
        /// for the third node. With no match it ends at the node count minus one, and it stays at
        /// -1 when the config is missing.
        /// </summary>
        private bool RecordExistsInConfig(ItReinfTypeArea foundArea, out int posIndex)
        {
            posIndex = -1;

            var pathList = getReinforcementNodes();
            if (pathList == null)
            {
                return false;
            }

            foreach (var cfgNode in pathList)
            {
                ++posIndex;
                ItReinfTypeAreaSlab fullAreaArea = new ItReinfTypeAreaSlab();
                fullAreaArea.readFromConfig(cfgNode, ReinforcementType.SlabArea);
                if (fullAreaArea.Equals(foundArea))
                {
                    return true;
                }
            }

            return false;
        }

        private void loadData()
        {
            if (PrecastPart == null)
            {
                ItDebug.assert(false, _strMissingInfo);
                return;
            }

            // Add Area Reinforcement Types
            bool bRes = fillCombobox();
            if (!bRes)
            {
                return;
            }

            int posIndex;
            var bRecordExist = RecordExistsInConfig(PrecastPart.reinfTypeArea, out posIndex);
            // Shifts the zero-based config position by one, because index 0 of the combo is not a
            // config type and the Edit button is disabled there. A match on the third node gives
            // index 3.
            int IndexSelected = posIndex + 1;
            if (!bRecordExist)
            {
                // managed the case when area reinforcement is not defined in the config file
                // but in the assembly
                if (PrecastPart.reinfTypeArea.isNotNull() &&
                    !string.IsNullOrEmpty(PrecastPart.reinfTypeArea.nameReinfType))
                {
                    // A type stored on the part but absent from the config gets its own entry at
                    // the end of the list. The stored name is replaced with that entry's label, so
                    // selecting it makes GetAreaReinforcementType return the copy held in
                    // m_userDefinedReinf.
                    userControlReinfType1.AddItemsToReinfTypeCombo(ItReinfType._lclStrUserDefinedReinf);

                    PrecastPart.reinfTypeArea.nameReinfType = ItReinfType._lclStrUserDefinedReinf;
                    IndexSelected = userControlReinfType1.ComboItemsCount() - 1;

                    m_userDefinedReinf.copyFrom(PrecastPart.reinfTypeArea);
                }
                else
                {
                    int comboItems = userControlReinfType1.ComboItemsCount();
                    // With nothing stored on the part, the default is index 1, the first config
                    // type. With only one item the fallback is 0, and with none it is -1.
                    if (comboItems > 1)
                    {
                        IndexSelected = 1;
                    }
                    else
                    {
                        IndexSelected = comboItems - 1;
                    }
                }
            }

            setIndex(IndexSelected);
        }

        private void editAndSaveAreaReinforcement()
        {
            // Show Dialog for editing area reinforcement type.
            ItReinfTypeAreaSlab areaReinf = GetAreaReinforcementType();
            // Null means the selected config type could not be read, so no editing dialog is
            // shown.
            if (areaReinf == null)
            {
                return;
            }

            areaReinf.setDocument(m_document);
            // The editing dialog changes areaReinf in place, and the result is matched against the
            // config again only when the user confirms.
            var dlg = new Config.ItDlgReinfTypeArea2(areaReinf, m_productType);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                int posIndex;
                var bRecordExist = RecordExistsInConfig(areaReinf, out posIndex);
                int IndexSelected = posIndex + 1;
                if (!bRecordExist)
                {
                    // This check comes first so that repeated edits which leave the config types
                    // reuse one user-defined entry instead of appending duplicates. The last index
                    // is then selected, which relies on that entry being the final item.
                    if (!userControlReinfType1.ContainsRecord(ItReinfType._lclStrUserDefinedReinf))
                    {
                        userControlReinfType1.AddItemsToReinfTypeCombo(ItReinfType._lclStrUserDefinedReinf);
                    }

                    areaReinf.nameReinfType = ItReinfType._lclStrUserDefinedReinf;
                    IndexSelected = userControlReinfType1.ComboItemsCount() - 1;

                    m_userDefinedReinf.copyFrom(areaReinf);
                }

                // An edit that makes the values equal to a config entry switches the selection
                // back to that entry.
                setIndex(IndexSelected);
            }
        }

        # region Public methods

        #region Create Window
        
        public static DlgReinforcementSlab Create(AssemblyInstance assembly)
        {
            // Returns null after a debug assert when no assembly is given, so callers must check
            // the result before showing the dialog.
            if (assembly == null)
            {
                ItDebug.assert(false, _strWrongParameter);
                return null;
            }

            return new DlgReinforcementSlab(assembly);
        }

        #endregion

        // Retrieves area reinforcement type displayed
        public ItReinfTypeAreaSlab GetAreaReinforcementType()
        {
            ItReinfTypeAreaSlab areaReinf = new ItReinfTypeAreaSlab();

            // The branch is chosen by the displayed text, so the user-defined label must not be
            // the same as any config type name.
            string itemSelected = userControlReinfType1.Text;
            if (itemSelected == ItReinfType._lclStrUserDefinedReinf)
            {
                areaReinf.copyFrom(m_userDefinedReinf);
            }
            else
            {
                var configNode = ItConfig.getNode(m_document, ItConfig.getPathReinfTypes(ReinforcementType.SlabArea, m_productType));
                if (configNode != null)
                {
                    areaReinf.setDocument(m_document);
                    // Reads the config entry whose name matches the selection. A failed read
                    // yields null rather than a partly filled object.
                    if (!areaReinf.readFromConfig(itemSelected, configNode))
                        areaReinf = null;
                }
                else
                {
                    ItDebug.assert(false, _strMissingInfo);
                    areaReinf = null;
                }
            }

            return areaReinf;
        }

        #endregion

        #region Control EventsHandler

        private void EventHandlerFunc_ReinfTypeEdit(object sender, EventArgs a)
        {
            editAndSaveAreaReinforcement();
        }

        private void EventHandlerFunc_ReinfTypeModify(object sender, EventArgs a)
        {
            // Enable the Edit button only if another REINFTYPE is chosen 
            // from the list.
            bool EditBtnEnabled = userControlReinfType1.IndexSelected != 0;
            userControlReinfType1.Enable = EditBtnEnabled;

            // The flag is set only while setIndex changes the selection, and it is cleared here
            // when the event arrives during that change.
            if (m_bIgnoreIndexAreaReinfTypeChanged)
            {
                m_bIgnoreIndexAreaReinfTypeChanged = false;
                return;
            }
        }

        #endregion

        private void setIndex(int posIndex)
        {
            // Raised around the assignment so that the Modify handler triggered by it sees the
            // flag. It is lowered again afterwards whether or not the handler has already cleared
            // it.
            m_bIgnoreIndexAreaReinfTypeChanged = true;
            userControlReinfType1.IndexSelected = posIndex;
            m_bIgnoreIndexAreaReinfTypeChanged = false;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Only the SDS and GDS product types close with OK, and any other type closes with
            // Cancel. Nothing is written back to the part here.
            DialogResult = DialogResult.OK ;
            //  Product type must be defined
            if (m_productType != ProductType.SDS && m_productType != ProductType.GDS)
            {
                DialogResult = DialogResult.Cancel;
            }

            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void DlgReinforcementSlab_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Diagnostics.Process.Start(helpLink);
        }
    }
}
