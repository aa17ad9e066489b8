/*
 * Edits two shop-drawing distances held as doubles in a config node. initDialog loads
 * "DistanceDimensioningElement" into lblTextBoxDim2Ref and "DistanceDimensioningDimensioning" into
 * lblTextBoxDim2Dim, and getDataFromControl writes them back the same way in config text form. A
 * null node or a missing child is skipped.
 */
using System.Windows.Forms;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Autodesk.Revit.DB;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Config
{
	public partial class ItUserControlDimLinesDistances : ValidatableUserControl
    {
        /// <summary>
        /// Label identifiers given to the two boxes through _LabelName.
        /// </summary>
        private const string _lclIdLblDim2Dim = "lblDim2Dim";
        private const string _lclIdLblDim2Ref = "lblDim2Ref";

		public ItUserControlDimLinesDistances()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			this.InitializeComponent();
            // Set after InitializeComponent, since the boxes do not exist before it runs.
            lblTextBoxDim2Dim._LabelName = _lclIdLblDim2Dim;
            lblTextBoxDim2Ref._LabelName = _lclIdLblDim2Ref;

            this.RegisterValidatingEvent ();
        }

        public void initDialog(Autodesk.Revit.DB.Document doc, ItCfgNode nodeShopDrawing)
        {
            if (nodeShopDrawing == null)
            {
                return;
            }
            
            // The element distance goes to the box named Dim2Ref, and the distance between
            // dimension lines to Dim2Dim; getDataFromControl keeps this same pairing.
            ItCfgNode node = nodeShopDrawing["DistanceDimensioningElement"];
            if (node != null)
            {
                this.lblTextBoxDim2Ref.DoubleValue = node.valueAsDouble;
            }

            node = nodeShopDrawing["DistanceDimensioningDimensioning"];
            if (node != null)
            {
                this.lblTextBoxDim2Dim.DoubleValue = node.valueAsDouble;
            }
        }

        /*----------------------------------------------------------------------------------------------
         * Get data from complete dialog
         *----------------------------------------------------------------------------------------------*/
        public void getDataFromControl(Autodesk.Revit.DB.Document doc, ItCfgNode nodeShopDrawing)
        {
            if (nodeShopDrawing == null)
            {
                return;
            }

            ItCfgNode node = nodeShopDrawing["DistanceDimensioningElement"];
            if (node != null)
            {
                // toStringCfg turns the edited double into config text before it is stored.
                node.value = this.lblTextBoxDim2Ref.DoubleValue.toStringCfg();
            }
            node = nodeShopDrawing["DistanceDimensioningDimensioning"];
            if (node != null)
            {
                node.value = this.lblTextBoxDim2Dim.DoubleValue.toStringCfg ();
            }
        }
	}
}
