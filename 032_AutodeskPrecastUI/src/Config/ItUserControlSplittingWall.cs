/*
 * Edits wall splitting settings kept in one config node. The embedded splitting control handles
 * the shared keys, and this control adds MinDistanceToOpenings and OverlappingHeightProfile. Both
 * load and btnOk_Click pass the node to the embedded control first, then handle the two extra keys
 * and skip any that are absent.
 */
namespace Autodesk.Precast.UI.Config
{
    using Jalranix.ZALRERIO;
    using Jalranix.ZALRERIO.Config;
    using System.Windows.Forms;

    public partial class ItUserControlSplittingWall : ValidatableUserControl
    {
		public ItUserControlSplittingWall()
		{
			this.InitializeComponent();

			this.RegisterValidatingEvent();
		}


		public void load( Autodesk.Revit.DB.Document doc, ItCfgNode nodeSplitting )
		{
			if( ItExtensions.isNull( nodeSplitting ) )
			{
				return;
			}

			// The embedded control reads its own keys from this same node before the two extra
			// fields are filled.
			this.itUserControlSplitting.load( doc, nodeSplitting );
			
			if( nodeSplitting["MinDistanceToOpenings"].isNotNull() )
				this.itUserControlMinDistanceToOpening.DoubleValue	= nodeSplitting["MinDistanceToOpenings"].value.asDoubleCfg();

			// Without this key the field is hidden.
			if( nodeSplitting["OverlappingHeightProfile"] != null )
			{
				this.itUserControlOverlappingHeightProfile.DoubleValue = nodeSplitting["OverlappingHeightProfile"].value.asDoubleCfg();
			}
			else
			{
				this.itUserControlOverlappingHeightProfile.Visible = false;
			}

			// Both extra fields accept 0 or more, and the profile field gets its check even when
			// it is hidden.
			this.itUserControlMinDistanceToOpening.addDoubleValidityCheck(
				ItExtensions.Ge,	0.0,	UiValidator.msgMustBeGreaterThenOrEqual	);

			this.itUserControlOverlappingHeightProfile.addDoubleValidityCheck(
				ItExtensions.Ge,	0.0,	UiValidator.msgMustBeGreaterThenOrEqual	);

		}


		public void btnOk_Click( Autodesk.Revit.DB.Document doc, ItCfgNode nodeSplitting )
		{
			if( ItExtensions.isNull( nodeSplitting ) )
			{
				return;
			}

			this.itUserControlSplitting.btnOk_Click( doc, nodeSplitting );

			var node = nodeSplitting["MinDistanceToOpenings"];
			if( node.isNotNull() )
			{
				node.value = this.itUserControlMinDistanceToOpening.DoubleValue.toStringCfg();
			}

			// If this key was absent during load, the field stayed hidden and nothing is written
			// here either.
			node = nodeSplitting["OverlappingHeightProfile"];
			if( node.isNotNull() )
			{
				node.value = this.itUserControlOverlappingHeightProfile.DoubleValue.toStringCfg();
			}

		}
	}
}
