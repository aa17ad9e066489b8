/*
 * Base of the Cartesian transformation operators: it holds two optional axis directions, a local
 * origin and an optional scale, and writes them as a Part 21 record. Axis1, Axis2 and LocalOrigin
 * are entity references written as # plus their EIN, while Scale is a value written inline. Each
 * attribute becomes $ when null and * when derived.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCartesianTransformationOperator : IfcGeometricRepresentationItem
    {
        [Immediate]
        public IfcDirection Axis1; // IfcDirection [optional]
        [Immediate]
        public IfcDirection Axis2; // IfcDirection [optional]
        [Immediate]
        public IfcCartesianPoint LocalOrigin; // IfcCartesianPoint
        [Immediate]
        public REAL Scale; // REAL [optional]

        public IfcCartesianTransformationOperator() { }



        /// <summary>
        /// Example: with only LocalOrigin set and its EIN 12, the output is
        /// IFCCARTESIANTRANSFORMATIONOPERATOR($,$,#12,$).
        /// </summary>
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
            p21File.Write(")");

        }

    }
}
