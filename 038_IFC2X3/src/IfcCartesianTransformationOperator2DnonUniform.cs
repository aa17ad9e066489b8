/*
 * Writes a non-uniform 2D transformation operator, which adds a second scale factor, Scale2, to
 * the four inherited attributes. The record lists Axis1, Axis2, LocalOrigin, Scale and then
 * Scale2. Each is written as $ when null and * when derived; otherwise the three entity fields
 * become # references and the two scales are written inline.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCartesianTransformationOperator2DnonUniform : IfcCartesianTransformationOperator2D
    {
        [Immediate]
        public REAL Scale2; // REAL [optional]

        public IfcCartesianTransformationOperator2DnonUniform() { }



        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Axis1 == null) p21File.Write("$"); // IfcDirection
            else if (this.Axis1.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Axis1.EIN);
            p21File.Write(",");
            if (this.Axis2 == null) p21File.Write("$"); // IfcDirection
            else if (this.Axis2.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Axis2.EIN);
            p21File.Write(",");
            if (this.LocalOrigin == null) p21File.Write("$"); // IfcCartesianPoint
            else if (this.LocalOrigin.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.LocalOrigin.EIN);
            p21File.Write(",");
            if (this.Scale == null) p21File.Write("$"); // REAL
            else if (this.Scale.IsDerived) p21File.Write("*");
            else this.Scale.WriteToP21(p21File);
            // Scale2 goes last, after the inherited Scale, so the record has five attributes; with
            // all fields null it is IFCCARTESIANTRANSFORMATIONOPERATOR2DNONUNIFORM($,$,$,$,$).
            p21File.Write(",");
            if (this.Scale2 == null) p21File.Write("$"); // REAL
            else if (this.Scale2.IsDerived) p21File.Write("*");
            else this.Scale2.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
