/*
 * Binds one check box to the UniquePositioning value under the Positioning node of a configuration
 * node. initDialog remembers the node and copies the stored flag into the box, and
 * getDataFromControl writes the box state back to that node. If initDialog has not run with a
 * non-null node, getDataFromControl does nothing, and both methods skip the flag when there is no
 * Positioning child.
 */
using System.Windows.Forms;
using JalranixLocalisation;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Autodesk.Revit.DB;

namespace Autodesk.Precast.UI.Config
{
   public partial class ItUserControlPositioningPT : ValidatableUserControl
   {
      private ItCfgNode node;

      public ItUserControlPositioningPT()
      {
         InitializeComponent();
         Localisation.Localise(this);
         RegisterValidatingEvent();
      }

      public void initDialog(Document doc, ItCfgNode node)
      {
         if (node == null)
            return;
         this.node = node;

         ItCfgNode positioningNode = node["Positioning"];
         if (positioningNode != null)
         {
            ItCfgNode uniquePositioningNode = positioningNode["UniquePositioning"];
            chkUniquePositioning.Checked = uniquePositioningNode.valueAsBool;
         }
      }

      public void getDataFromControl()
      {
         if (node == null)
            return;

         ItCfgNode positioningNode = node["Positioning"];
         if (positioningNode != null)
         {
            ItCfgNode uniquePositioningNode = positioningNode["UniquePositioning"];
            uniquePositioningNode.valueAsBool = chkUniquePositioning.Checked;
         }
      }
   }
}
