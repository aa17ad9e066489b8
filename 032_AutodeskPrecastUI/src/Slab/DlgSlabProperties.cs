/*
 * Lets the user choose the precast split type (HCS, SDS or GDS) for one or more selected Revit
 * floors and writes a matching slab object onto each floor. The first floor sets the document, the
 * initial product type, and the thickness and unit info. The split-type control opens on the index
 * for that type, and each change to it updates m_productType. On OK each floor gets a new object
 * of the chosen type saved under ItBase.guid, and hollow core slabs are also given family names
 * from the config and extended type data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Autodesk.Precast.UI.Config;
using Jalranix.ZALRERIO.Config;
using JalranixLocalisation;
using Jalranix.ZALRERIO.PrecastSlab;
using Jalranix.ZALRERIO.PrecastSlab.HollowcoreSlab;
using Jalranix.ZALRERIO.PrecastSlab.SolidSlab;
using Jalranix.ZALRERIO.PrecastSlab.GirderSlab;

namespace Autodesk.Precast.UI.Slab
{
    public partial class DlgSlabProperties : Form
    {
        private const String _strWrongParameter = "getInstance of DlgSlabProperties should have at least one floor as parameter";
        private const String _strNoValidType = "no valid slab type selected";
        private const String _strNoValidInstance = "no valid instance for ItSlab";
        
        /// <summary>
        /// Holds only the Floor elements of the selection, and is never empty when the dialog is
        /// built through Create.
        /// </summary>
        private List<Floor> m_floors;
        /// <summary>
        /// Starts as the first floor's type and then follows the split-type control; cmdOk applies
        /// it to all floors.
        /// </summary>
        private ProductType m_productType;
        private Document m_document;
      
        //additional slab info from revit slab
        private UnitLengthType m_unitType;
        /// <summary>
        /// Width of the structural layer of the first floor's type; it stays 0 when the type has no
        /// structural layer.
        /// </summary>
        private double m_dThickness;

        private static readonly String helpLink = Localisation.Localise("DlgSplitTypeHelpLink");

        //******************************************
        //public methods

        public static DlgSlabProperties Create(List<Element> elements)
        {
            // Non-floor elements are ignored here; the full list is passed on and filtered again
            // in the constructor.
            var floors = elements.OfType<Floor>().ToList();
            if (floors.none())
            {
                ItDebug.assert(false, _strWrongParameter);
                return null;
            }

            return new DlgSlabProperties(elements);
        }

        //***********************************************
        //private methods

        private DlgSlabProperties()
        {
            InitializeComponent();
            Localisation.Localise(this);
            userControlSplitType1.SpliTypeModified += new EventHandler(EventHandlerFunc_SplitTypeModified);

        }

        private DlgSlabProperties(List<Element> floors)
            :this()
        {
            m_floors = floors.OfType<Floor>().ToList();
            // Only the first floor supplies the document, product type and layer info, even when
            // the selected floors have different types.
            var floor = m_floors.ElementAt(0);
            m_document = floor.Document;
            m_productType = floor.productType();

            computeInfo(floor);
        }

        private void DlgSlabProperties_Load(object sender, EventArgs e)
        {
           // getSelectedIndex and getSelectedProductType are inverses for HCS, SDS and GDS, so a
           // control left unchanged keeps m_productType. Any other type opens on the SDS entry.
           userControlSplitType1.IndexSelected = getSelectedIndex();
        }

        public void EventHandlerFunc_SplitTypeModified(object sender, EventArgs a)
        {
            m_productType = getSelectedProductType();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            foreach (var slabElement in m_floors)
            {
                // Reset for each floor so that every floor gets its own new object instead of
                // sharing one.
                ItSlab itSlab = null;

                // Set again for every floor. Since m_productType is the same for all floors, the
                // final result is OK for SDS, GDS and HCS, and Cancel for any other type.
                DialogResult = DialogResult.OK;
                switch (m_productType )
                {
                    case ProductType.SDS:
                    case ProductType.GDS:
                        createInstanceAndSave(ref itSlab, slabElement);
                        break;
                    case ProductType.HCS:
                        saveSlabHCToExtendedData(ref itSlab, slabElement); 
                        break;
                    default:
                        DialogResult = DialogResult.Cancel;
                        break;
                }
            }

            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private int getSelectedIndex()
        {
            switch (m_productType)
            {
                case ProductType.SDS:
                    return 1;
                case ProductType.GDS:
                    return 2;
                case ProductType.HCS:
                    return 0;
                default:
                    return 1;
            }
        }

        private ProductType getSelectedProductType()
        {
            switch (userControlSplitType1.IndexSelected)
            {
                case 0:
                    return ProductType.HCS;
                case 1:
                    return ProductType.SDS;
                case 2:
                    return ProductType.GDS;
                default:
                    ItDebug.assert(false, _strNoValidType);
                    // An index outside 0 to 2 asserts in debug and falls back to SDS.
                    return ProductType.SDS;
            }
        }


        private ItSlab getInstance()
        {
            switch (m_productType)
            {
                case ProductType.SDS:
                    return new ItSlabSD();
                case ProductType.HCS:
                    return new ItSlabHC();
                case ProductType.GDS:
                    return new ItSlabGD();
                default:
                    ItDebug.assert(false, _strNoValidInstance);
                    return null;
            }
        }

        private void createInstanceAndSave(ref ItSlab slab, Floor floor)
        {
            // A new object is built only when the caller passes null. getInstance returns null for
            // unknown types, and in that case nothing is saved.
            if (slab == null)
            {
                slab = getInstance();
            }

            if (slab != null)
            {
                floor.save(slab, ItBase.guid);
            }
        }

        private void saveSlabHCToExtendedData(ref ItSlab slabHC, Floor floor)
        {
            createInstanceAndSave(ref slabHC, floor);

            // This is null if getInstance produced no object.
            ItSlabHC slabHollowCore = slabHC as ItSlabHC;
            if (slabHollowCore.isNotNull())
            {
                // That is hack!
                // In the UI the "Type Thickness" field is mark as "Height of load-bearing layer"
                // That is why we hack is to set the properties for ItSlab/Type Thickness
                slabHollowCore.thickness = floor.heightLoadBearingLayer();

                // We need to double check because we are in HC Case
                slabHollowCore.productType = ProductType.HCS;
                // The family name and type come from the HCS splitting config node HCSlabFamily.
                // They are applied only when both nodes exist and the name is not empty; otherwise
                // the slab keeps its defaults.
                var familiesNode = ItConfig.getSplittingNode(m_document, ProductType.HCS, "HCSlabFamily");
                if (familiesNode.isNotNull())
                {
                    ItCfgNode nodeFamilyName = familiesNode["FamilyName"];
                    ItCfgNode nodeFamilyType = familiesNode["FamilyType"];

                    if (nodeFamilyName.isNotNull() && nodeFamilyType.isNotNull() && !string.IsNullOrEmpty(nodeFamilyName.value))
                    {
                        slabHollowCore.slabTypeName = nodeFamilyName.value;
                        slabHollowCore.strandsTypeName = new ItHCStrandsTypeString(nodeFamilyName.value, nodeFamilyType.value);
                    }
                }
            }

            // Saved a second time so that the thickness, product type and family names set above
            // replace the object written by createInstanceAndSave.
            floor.save(slabHollowCore, ItBase.guid);

            // Hollow Core Have additional information store in the Extended Attribute of the REVIT
            // Element
            ItHCType.CreateInstance((RevitElement<Element>)floor);
            ItHCStrandsType.CreateInstance((RevitElement<Element>)floor);
        }

        private void computeInfo(Floor floor)
        {
            FloorType type = floor.FloorType;
            CompoundStructure cs = type.GetCompoundStructure();
            int index = cs.StructuralMaterialIndex;
            // A negative StructuralMaterialIndex means the compound structure marks no structural
            // layer, so no width is read.
            CompoundStructureLayer compoundStructLayer = index < 0 ? null : cs.GetLayers()[index];
            if (compoundStructLayer.isNotNull())
            {
                m_dThickness = compoundStructLayer.Width;
            }

            // get unit type
            m_unitType = floor.Document.getLengthUnitType();
        }

        private void DlgSlabProperties_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Diagnostics.Process.Start(helpLink);
        }
    }
}
