/*
 * Writes a 2D placement as a two-slot P21 record: the Location inherited from IfcPlacement, then
 * RefDirection, both as references.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcAxis2Placement2D
	/// </summary>
	public class IfcAxis2Placement2D : IfcPlacement
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcDirection RefDirection;
	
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
			// If Location is instance 5 and RefDirection is instance 6, the record is
			// IFCAXIS2PLACEMENT2D(#5,#6).
			if (this.RefDirection == null)
				p21File.Write("$");
			else if (this.RefDirection.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.RefDirection.EIN);
			p21File.Write(")");
		}
	}
}
