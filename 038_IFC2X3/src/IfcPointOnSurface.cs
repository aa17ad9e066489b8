/*
 * A point located on a surface by two parameter values, written as a reference to the surface
 * followed by the U and V parameters.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPointOnSurface : IfcPoint
    {
        [ImmediateAttribute]
        public IfcSurface BasisSurface;

        [ImmediateAttribute]
        public IfcParameterValue PointParameterU;

        [ImmediateAttribute]
        public IfcParameterValue PointParameterV;

        public IfcPointOnSurface() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Only the surface is written as a reference (# plus EIN). U and then V follow inline,
            // and swapping those two writes would swap the coordinates in the record.
            if (BasisSurface == null)
                p21File.Write("$");
            else if (BasisSurface.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + BasisSurface.EIN);
            p21File.Write(",");
            if (PointParameterU == null)
                p21File.Write("$");
            else if (PointParameterU.IsDerived)
                p21File.Write("*");
            else
                PointParameterU.WriteToP21(p21File);
            p21File.Write(",");
            if (PointParameterV == null)
                p21File.Write("$");
            else if (PointParameterV.IsDerived)
                p21File.Write("*");
            else
                PointParameterV.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
