/*
 * Hosts five ItUserControlReinfType editors, one each for wall area, wall edge, door, window and
 * lintel types. initDialog finds each kind's subnode through ItConfig.getSubPathReinfTypes and
 * passes it on with the kind and the product type. When the CmdOpeningReinforcement debug mode is
 * off, the constructor hides the group that holds the door, window and lintel editors, but
 * initDialog still fills them.
 */
using System.Windows.Forms;
using JalranixLocalisation;
using Jalranix.ZALRERIO;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.Reinforcement;


namespace Autodesk.Precast.UI.Config
{
	public partial class ItUserControlReinfTypes : UserControl
	{
		public ItUserControlReinfTypes() 
		{
			InitializeComponent();
			if (DbgModesContainer.Instance().CmdOpeningReinforcement == false)
			{
				groupBoxReinfTypesForOpenings.Hide();
			}
			
			Localisation.Localise(this);
		}


		// is called to initialize the tab with config data
		public void initDialog(Document doc, ItCfgNode nodeReinfTypes, ProductType productType)
		{
			// With no node, none of the five editors is initialised, so their grids stay empty.
			if (nodeReinfTypes == null) return;

			// read reinforcement types and initialize the sub controls
			ItCfgNode node = nodeReinfTypes[ItConfig.getSubPathReinfTypes(ReinforcementType.WallArea)];
			userControlReinfTypesWallArea.initDialog(doc, node, ReinforcementType.WallArea, productType);

            ItCfgNode node1 = nodeReinfTypes[ItConfig.getSubPathReinfTypes(ReinforcementType.WallEdge)];
			userControlReinfTypesWallPerimeter.initDialog(doc, node1, ReinforcementType.WallEdge, productType);	

			ItCfgNode node2 = nodeReinfTypes[ItConfig.getSubPathReinfTypes(ReinforcementType.Door)];
            userControlReinfTypesDoor.initDialog(doc, node2, ReinforcementType.Door, productType);

			ItCfgNode node3 = nodeReinfTypes[ItConfig.getSubPathReinfTypes(ReinforcementType.Window)];
            userControlReinfTypesOpening.initDialog(doc, node3, ReinforcementType.Window, productType);

			ItCfgNode node4 = nodeReinfTypes[ItConfig.getSubPathReinfTypes(ReinforcementType.Lintel)];
            userControlReinfTypesLintel.initDialog(doc, node4, ReinforcementType.Lintel, productType);
		}
	}
}
