/*
 * A polyline whose record has one argument, the Points list, written by the list's WriteToP21
 * extension method. Points has no initialiser, so it is null until assigned.
 */
using EbInstanceModel;
using System.Collections.Generic;

namespace IFC2X3
{
	public class IfcPolyline : IfcBoundedCurve
	{
						[ImmediateAttribute]
		public System.Collections.Generic.List<IfcCartesianPoint> Points;

				/** empty constructor used during deserialization */
		public IfcPolyline() { }

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			Points.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
