/*
 * Writes a block primitive as a Part 21 record of four values: the inherited Position as an
 * instance reference, then XLength, YLength and ZLength in that order.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBlock : IfcCsgPrimitive3D {
		/// <summary>
		/// The three lengths are written by value through their own WriteToP21, and a null one
		/// prints "$". A block with all lengths unset and Position at EIN 9 therefore yields
		/// "IFCBLOCK(#9,$,$,$)".
		/// </summary>
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure XLength;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure YLength;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure ZLength;
	    public IfcBlock() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Position == null) p21File.Write("$"); else if (this.Position.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.Position.EIN);
			p21File.Write(",");
			if (this.XLength == null) p21File.Write("$"); else if (this.XLength.IsDerived) p21File.Write("*"); else this.XLength.WriteToP21(p21File);
			p21File.Write(",");
			if (this.YLength == null) p21File.Write("$"); else if (this.YLength.IsDerived) p21File.Write("*"); else this.YLength.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ZLength == null) p21File.Write("$"); else if (this.ZLength.IsDerived) p21File.Write("*"); else this.ZLength.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
