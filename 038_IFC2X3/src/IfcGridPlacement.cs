/*
 * Writes a grid placement as a Part 21 record holding two references to virtual grid
 * intersections. Each is written as "#" plus its EIN, as "$" when null or as "*" when derived.
 * This writer replaces the empty record of its base placement type.
 */
using System;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcGridPlacement : IFC2X3.IfcObjectPlacement {
        [ImmediateAttribute] 
        public IFC2X3.IfcVirtualGridIntersection PlacementLocation;
        [ImmediateAttribute] 
        public IFC2X3.IfcVirtualGridIntersection PlacementRefDirection;

        public IfcGridPlacement() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            // Part 21 is positional, so the location comes first and the reference direction
            // second; swapping them swaps their meaning for a reader.
            if(PlacementLocation==null) p21File.Write("$"); else if (PlacementLocation.IsDerived) p21File.Write("*"); else p21File.Write("#"+PlacementLocation.EIN);
			p21File.Write(",");
            if(PlacementRefDirection==null) p21File.Write("$"); else if (PlacementRefDirection.IsDerived) p21File.Write("*"); else p21File.Write("#"+PlacementRefDirection.EIN);
			p21File.Write(")");
        }
    }
}
