/*
 * Writes a hollow circular profile as a Part 21 record of five attributes: ProfileType,
 * ProfileName, Position and Radius, inherited from IfcCircleProfileDef and its base, then its own
 * WallThickness. Position is an entity reference written as # plus its EIN. The rest are inline
 * values, with $ for null and * for derived.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCircleHollowProfileDef : IfcCircleProfileDef
    {
        [Immediate]
        public IfcPositiveLengthMeasure WallThickness; // IfcPositiveLengthMeasure

        public IfcCircleHollowProfileDef() { }



        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.ProfileType == null) p21File.Write("$"); // IfcProfileTypeEnum
            else if (this.ProfileType.IsDerived) p21File.Write("*");
            else this.ProfileType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ProfileName == null) p21File.Write("$"); // IfcLabel
            else if (this.ProfileName.IsDerived) p21File.Write("*");
            else this.ProfileName.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Position == null) p21File.Write("$"); // IfcAxis2Placement2D
            else if (this.Position.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Position.EIN);
            p21File.Write(",");
            if (this.Radius == null) p21File.Write("$"); // IfcPositiveLengthMeasure
            else if (this.Radius.IsDerived) p21File.Write("*");
            else this.Radius.WriteToP21(p21File);
            p21File.Write(",");
            // Example: with ProfileName null and Position at EIN 4, the record begins with the
            // ProfileType value, then ,$,#4, and ends with Radius, then WallThickness and ).
            if (this.WallThickness == null) p21File.Write("$"); // IfcPositiveLengthMeasure
            else if (this.WallThickness.IsDerived) p21File.Write("*");
            else this.WallThickness.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
