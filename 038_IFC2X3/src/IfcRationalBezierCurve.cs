/*
 * Serializes a rational Bezier curve as a Part 21 record of six values: the inherited Degree,
 * ControlPointsList, CurveForm, ClosedCurve and SelfIntersect, then the local WeightsData list.
 */
using System;
using System.Collections.Generic;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcRationalBezierCurve : IfcBezierCurve {
		/// <summary>
		/// Holds the weights as REAL values, written last as a single list value.
		/// </summary>
		[ImmediateAttribute]
		public List<REAL> WeightsData;
	    public IfcRationalBezierCurve() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Degree == null) p21File.Write("$"); else if (this.Degree.IsDerived) p21File.Write("*"); else this.Degree.WriteToP21(p21File);
			p21File.Write(",");
			// Both lists are written through WriteToP21 without the "$" or "*" checks applied to
			// the scalar values.
			this.ControlPointsList.WriteToP21(p21File);
			p21File.Write(",");
			if (this.CurveForm == null) p21File.Write("$"); else if (this.CurveForm.IsDerived) p21File.Write("*"); else this.CurveForm.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ClosedCurve == null) p21File.Write("$"); else if (this.ClosedCurve.IsDerived) p21File.Write("*"); else this.ClosedCurve.WriteToP21(p21File);
			p21File.Write(",");
			if (this.SelfIntersect == null) p21File.Write("$"); else if (this.SelfIntersect.IsDerived) p21File.Write("*"); else this.SelfIntersect.WriteToP21(p21File);
			p21File.Write(",");
			this.WeightsData.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
