using System;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// A placement relative to another placement, or to the world when PlacementRelTo is unset.
    /// </summary>
    public class IfcLocalPlacement : IFC2X3.IfcObjectPlacement {
        [ImmediateAttribute] 
        public IFC2X3.IfcObjectPlacement PlacementRelTo;
        [ImmediateAttribute] 
        public IFC2X3.IfcAxis2Placement RelativePlacement;

        public IfcLocalPlacement() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            if(PlacementRelTo==null) p21File.Write("$"); else if (PlacementRelTo.IsDerived) p21File.Write("*"); else p21File.Write("#"+PlacementRelTo.EIN);
			p21File.Write(",");
            // The select writes the 2D or 3D placement as a reference, or "$" when none is chosen.
            RelativePlacement.WriteToP21(p21File);
			p21File.Write(")");
        }
    }
}
