/*
 * Writes a non-uniform 3D transformation operator, which adds the scale factors Scale2 and Scale3
 * to the 3D operator's attributes. The record has seven attributes: Axis1, Axis2, LocalOrigin,
 * Scale, Axis3, Scale2 and Scale3. The axis fields and LocalOrigin are written as # references and
 * the scales as inline values, with $ for null and * for derived.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCartesianTransformationOperator3DnonUniform : IfcCartesianTransformationOperator3D
    {
        /// <summary>
        /// Declared on this class, separately from the Scale2 of the 2D non-uniform operator,
        /// because the two classes inherit along different branches.
        /// </summary>
        [Immediate]
        public REAL Scale2; // REAL [optional]
        [Immediate]
        public REAL Scale3; // REAL [optional]

        public IfcCartesianTransformationOperator3DnonUniform() { }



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
            p21File.Write(",");
            if (this.Axis3 == null) p21File.Write("$"); // IfcDirection
            else if (this.Axis3.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Axis3.EIN);
            // Scale2 and Scale3 come after the inherited Axis3, so Axis3 sits between the first
            // scale and the other two. Moving these blocks would shift every later position in the
            // record.
            p21File.Write(",");
            if (this.Scale2 == null) p21File.Write("$"); // REAL
            else if (this.Scale2.IsDerived) p21File.Write("*");
            else this.Scale2.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Scale3 == null) p21File.Write("$"); // REAL
            else if (this.Scale3.IsDerived) p21File.Write("*");
            else this.Scale3.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
