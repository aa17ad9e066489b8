/*
 * Writes a CSG primitive as a Part 21 record holding its single Position attribute, written as a
 * "#" reference to the placement's EIN, or as "$" or "*" when null or derived.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcCsgPrimitive3D : IfcGeometricRepresentationItem {
		[ImmediateAttribute]
		public IfcAxis2Placement3D Position;
	    public IfcCsgPrimitive3D() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Position == null) p21File.Write("$"); else if (this.Position.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.Position.EIN);
			p21File.Write(")");
		}
	}
}
