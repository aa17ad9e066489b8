/*
 * Adds no fields to IfcBSplineCurve. Its WriteToP21 writes the same five attributes in the same
 * order, and only the runtime type name at the head of the record differs, which the base method
 * would also produce through GetType.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcBezierCurve
	/// </summary>
	public class IfcBezierCurve : IfcBSplineCurve
	{
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Degree == null)
				p21File.Write("$");
			else if (this.Degree.IsDerived)
				p21File.Write("*");
			else
				this.Degree.WriteToP21(p21File);
			p21File.Write(",");
			// As in the base, ControlPointsList is not checked for null before its own writer is
			// called.
			this.ControlPointsList.WriteToP21(p21File);
			p21File.Write(",");
			if (this.CurveForm == null)
				p21File.Write("$");
			else if (this.CurveForm.IsDerived)
				p21File.Write("*");
			else
				this.CurveForm.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ClosedCurve == null)
				p21File.Write("$");
			else if (this.ClosedCurve.IsDerived)
				p21File.Write("*");
			else
				this.ClosedCurve.WriteToP21(p21File);
			p21File.Write(",");
			if (this.SelfIntersect == null)
				p21File.Write("$");
			else if (this.SelfIntersect.IsDerived)
				p21File.Write("*");
			else
				this.SelfIntersect.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
