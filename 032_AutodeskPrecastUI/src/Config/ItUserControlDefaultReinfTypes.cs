using System.Collections.Generic;
using System.Windows.Forms;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.Reinforcement;

namespace Autodesk.Precast.UI.Config
{
    /// <summary>
    /// The default reinforcement types of a wall product: one table per kind (area and edge by wall
    /// thickness; door, window and lintel by opening width), each in its own group box.
    /// </summary>
    public class ItUserControlDefaultReinfTypes : ValidatableUserControl
    {
        static readonly ReinforcementType[] kinds =
            { ReinforcementType.WallArea, ReinforcementType.WallEdge, ReinforcementType.Door, ReinforcementType.Window, ReinforcementType.Lintel };

        readonly Dictionary<ReinforcementType, ItUserControlDefReinfType> tables = new Dictionary<ReinforcementType, ItUserControlDefReinfType>();

        public ItUserControlDefaultReinfTypes()
        {
            AutoScroll = true;
            // Added in reverse, so that the kinds stack from the top in their order.
            for (int i = kinds.Length - 1; i >= 0; i--)
            {
                var group = new GroupBox { Name = "grp" + kinds[i], Text = JalranixLocalisation.Localisation.Localise("ReinforcementType." + kinds[i]), Dock = DockStyle.Top, Height = 180 };
                var table = new ItUserControlDefReinfType { Name = "userControlDefReinfType" + kinds[i], Dock = DockStyle.Fill };
                group.Controls.Add(table);
                Controls.Add(group);
                tables[kinds[i]] = table;
            }
            RegisterValidatingEvent();
        }

        /// <summary>The product whose defaults are shown (the tables' editors ask for it).</summary>
        public ProductType ProductType { get; private set; } = ProductType.DBW;

        /// <summary>Fills each table from the defaults, offering the product's types of that kind.</summary>
        public void initDialog(Autodesk.Revit.DB.Document doc, ItCfgNode nodeReinfTypes, ItDefReinfTypesWall defReinfTypes, ProductType productType)
        {
            ProductType = productType;
            foreach (var kind in kinds)
            {
                bool byWallThickness = kind == ReinforcementType.WallArea || kind == ReinforcementType.WallEdge;
                tables[kind].initDialog(doc, nodeReinfTypes?[ItConfig.getSubPathReinfTypes(kind)], defReinfTypes.get(kind), kind, byWallThickness);
            }
        }

        /// <summary>Reads each table back into its list of the defaults.</summary>
        public void getDataFromDlg(ItDefReinfTypesWall defReinfTypes)
        {
            foreach (var kind in kinds)
                tables[kind].getDataFromDlg(defReinfTypes.get(kind));
        }
    }
}
