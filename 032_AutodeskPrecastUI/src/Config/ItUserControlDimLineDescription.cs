/*
 * Copies the "DimensionLabelOutline" and "DimensionLabelExtents" text values of a shop-drawing
 * config node into two text boxes and back again. A null node makes both methods do nothing, and a
 * missing child leaves its box or value unchanged.
 */
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Config
{
	public partial class ItUserControlDimLineDescription : System.Windows.Forms.UserControl
	{
        public ItUserControlDimLineDescription()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            this.InitializeComponent();
            // Runs after InitializeComponent so that the designer's controls already exist to be
            // localised.
            Localisation.Localise(this);
        }

        /// <summary>
        /// Loads the text boxes; initDialog has to run before getDataFromControl, or the unloaded
        /// boxes overwrite the stored values.
        /// </summary>
        public void initDialog(ItCfgNode nodeShopDrawing)
        {
            if (nodeShopDrawing == null)
            {
                return;
            }

            ItCfgNode node = nodeShopDrawing["DimensionLabelOutline"];
            if (node!= null)
            {
                this.itUserControlOutline.StringValue = node.value;
            }

            node = nodeShopDrawing["DimensionLabelExtents"];
            if (node != null)
            {
                this.itUserControlExtents.StringValue = node.value;
            }
        }

		/// <summary>
		/// Writes the two texts only into children that already exist; no child node is created.
		/// </summary>
		public void getDataFromControl(ItCfgNode nodeShopDrawing)
        {
            if (nodeShopDrawing == null)
            {
                return;
            }

            ItCfgNode node = nodeShopDrawing["DimensionLabelOutline"];
            if (node != null)
            {
                node.value = this.itUserControlOutline.StringValue;
            }
            node = nodeShopDrawing["DimensionLabelExtents"];
            if (node != null)
            {
                node.value = this.itUserControlExtents.StringValue;
            }

        }
    }
}
