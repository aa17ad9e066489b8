/*
 * Writes a placement as its name and one Location reference, such as IFCPLACEMENT(#5), or
 * IFCPLACEMENT($) when Location is unset. The axis placement subclasses start with this same slot.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcPlacement
	/// </summary>
	public class IfcPlacement : IfcGeometricRepresentationItem
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcCartesianPoint Location;
	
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
			p21File.Write(")");
		}
	}
}
