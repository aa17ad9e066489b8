/*
 * Holds a B-spline curve's degree, control points, form and two logical flags, and writes them as
 * a five-slot P21 record in that order. Nothing precedes them, matching the empty attribute list
 * that IfcBoundedCurve writes.
 */
namespace IFC2X3
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcBSplineCurve
	/// </summary>
	public class IfcBSplineCurve : IfcBoundedCurve
	{
		[ImmediateAttribute()]
		public EbInstanceModel.INTEGER Degree;
	
		[ImmediateAttribute()]
		public List<IFC2X3.IfcCartesianPoint> ControlPointsList;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcBSplineCurveForm CurveForm;
	
		[ImmediateAttribute()]
		public EbInstanceModel.LOGICAL ClosedCurve;
	
		[ImmediateAttribute()]
		public EbInstanceModel.LOGICAL SelfIntersect;
	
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
			// The control point list is written by the list's own WriteToP21, with no $ or * check
			// here.
			this.ControlPointsList.WriteToP21(p21File);
			p21File.Write(",");
			if (this.CurveForm == null)
				p21File.Write("$");
			else if (this.CurveForm.IsDerived)
				p21File.Write("*");
			else
				this.CurveForm.WriteToP21(p21File);
			p21File.Write(",");
			// Both LOGICAL flags get the same null and derived checks as the other scalar
			// attributes before they write their own value.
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
