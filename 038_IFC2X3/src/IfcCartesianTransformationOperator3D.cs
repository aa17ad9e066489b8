/*
 * Writes a 3D Cartesian transformation operator, which adds an optional third axis direction,
 * Axis3, to the inherited Axis1, Axis2, LocalOrigin and Scale. Axis3 is an entity reference like
 * the other axes, so it is written as # plus its EIN unless it is null ($) or derived (*).
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCartesianTransformationOperator3D : IfcCartesianTransformationOperator
    {
        [Immediate]
        public IfcDirection Axis3; // IfcDirection [optional]

        public IfcCartesianTransformationOperator3D() { }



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
            // Axis3 follows Scale rather than sitting next to the other axes, because inherited
            // attributes are written before this class's own. Example: with only Axis3 set at EIN
            // 7, the output is IFCCARTESIANTRANSFORMATIONOPERATOR3D($,$,$,$,#7).
            p21File.Write(",");
            if (this.Axis3 == null) p21File.Write("$"); // IfcDirection
            else if (this.Axis3.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Axis3.EIN);
            p21File.Write(")");

        }

    }
}
