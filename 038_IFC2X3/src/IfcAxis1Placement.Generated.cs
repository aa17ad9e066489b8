/*
 * Writes an axis placement as a two-slot P21 record: the Location inherited from IfcPlacement,
 * then Axis, both as references.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcAxis1Placement
	/// </summary>
	public class IfcAxis1Placement : IfcPlacement
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcDirection Axis;
	
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Location == null)
				p21File.Write("$");
			else if (this.Location.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.Location.EIN);
			p21File.Write(",");
			// If Location is instance 5 and there is no Axis, the record is
			// IFCAXIS1PLACEMENT(#5,$).
			if (this.Axis == null)
				p21File.Write("$");
			else if (this.Axis.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.Axis.EIN);
			p21File.Write(")");
		}
	}
}
