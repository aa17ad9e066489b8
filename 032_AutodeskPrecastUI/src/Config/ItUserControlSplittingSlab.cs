/*
 * Moves four slab splitting settings between a config node and labelled text boxes. load copies
 * MinElementWidth, MaxElementWidth, MaxWeight and GapWidth into the boxes and then attaches range
 * checks, and btnOk_Click writes the edited doubles back into the same node. Keys missing from the
 * node are skipped both ways, so no key is ever created.
 */
namespace Autodesk.Precast.UI.Config
{
    using Jalranix.ZALRERIO;
    using Jalranix.ZALRERIO.Config;
    using System.Windows.Forms;

    public partial class ItUserControlSplittingSlab : ValidatableUserControl
    {
		public ItUserControlSplittingSlab()
		{
			// InitializeComponent runs first so the child text boxes exist before validation is
			// registered.
			this.InitializeComponent();

			this.RegisterValidatingEvent();
		}


		public void load( Autodesk.Revit.DB.Document doc, ItCfgNode nodeSplitting )
		{
			// A null node leaves every box at its designer default of 0 and attaches no checks.
			if( ItExtensions.isNull( nodeSplitting ) )
			{
				return;
			}

			var node = nodeSplitting["MinElementWidth"];
			if( node.isNotNull() ) this.itUserControlMinSlabElementWidth.DoubleValue	= node.value.asDoubleCfg();
			node = nodeSplitting["MaxElementWidth"];
			if( node.isNotNull() ) this.itUserControlMaxSlabElementWidth.DoubleValue	= node.value.asDoubleCfg();
			node = nodeSplitting["MaxWeight"];
			if( node.isNotNull() ) this.itUserControlMaxSlabElementWeight.DoubleValue	= node.value.asDoubleCfg();
			node = nodeSplitting["GapWidth"];
			if( node.isNotNull() ) this.itUserControlSlabElementGap.DoubleValue		= node.value.asDoubleCfg();

			// Widths and weight must be strictly greater than 0, while the gap only has to be 0 or
			// more, so a value of 0.0 passes the gap check alone.
			this.itUserControlMinSlabElementWidth.addDoubleValidityCheck( ItExtensions.Gt,		0.0, UiValidator.msgMustBeGreaterThan		);
			this.itUserControlMaxSlabElementWidth.addDoubleValidityCheck( ItExtensions.Gt,		0.0, UiValidator.msgMustBeGreaterThan		);
			this.itUserControlMaxSlabElementWeight.addDoubleValidityCheck( ItExtensions.Gt,		0.0, UiValidator.msgMustBeGreaterThan		);
			this.itUserControlSlabElementGap.addDoubleValidityCheck( ItExtensions.Ge,			0.0, UiValidator.msgMustBeGreaterThenOrEqual	);
		}



		public void btnOk_Click( Autodesk.Revit.DB.Document doc, ItCfgNode nodeSplitting )
		{
			if( ItExtensions.isNull( nodeSplitting ) )
			{
				return;
			}

			// Only keys already in the node are overwritten, each with the box's double turned
			// back into a string by toStringCfg.
			var node = nodeSplitting["MinElementWidth"];
			if( node.isNotNull() )
			{
				node.value = this.itUserControlMinSlabElementWidth.DoubleValue.toStringCfg();
			}

			node = nodeSplitting["MaxElementWidth"];
			if( node.isNotNull() )
			{
				node.value = this.itUserControlMaxSlabElementWidth.DoubleValue.toStringCfg();
			}

			node = nodeSplitting["MaxWeight"];
			if( node.isNotNull() )
			{
				node.value = this.itUserControlMaxSlabElementWeight.DoubleValue.toStringCfg();
			}

			node = nodeSplitting["GapWidth"];
			if( node.isNotNull() )
			{
				node.value = this.itUserControlSlabElementGap.DoubleValue.toStringCfg();
			}
		}
	}
}
