namespace IFC2X3
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcCartesianPoint: a point by its two or three coordinates.
	/// </summary>
	public class IfcCartesianPoint : IfcPoint
	{
		[ImmediateAttribute()]
		public List<IFC2X3.IfcLengthMeasure> Coordinates;

		public IfcCartesianPoint() { }

		public IfcCartesianPoint(double x, double y)
		{
			Coordinates = new List<IfcLengthMeasure> { x, y };
		}

		public IfcCartesianPoint(double x, double y, double z)
		{
			Coordinates = new List<IfcLengthMeasure> { x, y, z };
		}

		public override void WriteToP21(StreamWriter p21File)
		{
			// The coordinates are one list value, e.g. IFCCARTESIANPOINT((0.,0.,0.)).
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			this.Coordinates.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
