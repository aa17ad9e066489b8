/*
 * Writes a solid circular profile as a Part 21 record of four attributes: the inherited
 * ProfileType, ProfileName and Position, then its own Radius. Position is written as # plus its
 * EIN, and the other three are values written inline. Each attribute becomes $ when null or * when
 * derived.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCircleProfileDef : IfcParameterizedProfileDef
    {
        [Immediate]
        public IfcPositiveLengthMeasure Radius; // IfcPositiveLengthMeasure

        public IfcCircleProfileDef() { }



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
            // IfcCircleHollowProfileDef repeats this sequence and appends WallThickness, so the
            // first four positions of both records line up.
            if (this.Radius == null) p21File.Write("$"); // IfcPositiveLengthMeasure
            else if (this.Radius.IsDerived) p21File.Write("*");
            else this.Radius.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
