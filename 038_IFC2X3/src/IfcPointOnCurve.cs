/*
 * A point located by a parameter value along a curve, written as a record holding a reference to
 * the curve followed by the parameter.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPointOnCurve : IfcPoint
    {
        [ImmediateAttribute]
        public IfcCurve BasisCurve;

        [ImmediateAttribute]
        public IfcParameterValue PointParameter;

        public IfcPointOnCurve() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The curve is written by reference, # plus its EIN, so its own instance carries the
            // geometry; the parameter is written inline.
            if (BasisCurve == null)
                p21File.Write("$");
            else if (BasisCurve.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + BasisCurve.EIN);
            p21File.Write(",");
            if (PointParameter == null)
                p21File.Write("$");
            else if (PointParameter.IsDerived)
                p21File.Write("*");
            else
                PointParameter.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
