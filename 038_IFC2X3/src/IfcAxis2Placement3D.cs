namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcAxis2Placement3D: a location with an optional Z axis and an optional
	/// reference (X) direction; unset axes are the world axes.
	/// </summary>
	public class IfcAxis2Placement3D : IfcPlacement
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcDirection Axis;
		[ImmediateAttribute()]
		public IFC2X3.IfcDirection RefDirection;

		public IfcAxis2Placement3D() { }

		public IfcAxis2Placement3D(IfcCartesianPoint location)
		{
			Location = location;
		}

		public IfcAxis2Placement3D(IfcCartesianPoint location, IfcDirection axis, IfcDirection refDirection)
		{
			Location = location;
			Axis = axis;
			RefDirection = refDirection;
		}

		public override void WriteToP21(StreamWriter p21File)
		{
			// Location, Axis, RefDirection, each a reference or "$".
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Location == null)
				p21File.Write("$");
			else if (this.Location.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.Location.EIN);
			p21File.Write(",");
			if (this.Axis == null)
				p21File.Write("$");
			else if (this.Axis.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.Axis.EIN);
			p21File.Write(",");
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
