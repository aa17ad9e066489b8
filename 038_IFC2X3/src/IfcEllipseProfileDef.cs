/*
 * Writes an ellipse profile as one STEP Part 21 entity: the upper-cased runtime type name, then
 * five attributes in parentheses, three inherited ones followed by the two semi-axes. Each
 * attribute is written as '$' when null, '*' when flagged derived, '#' plus an EIN for the
 * placement, and otherwise as the text its own WriteToP21 produces.
 */
using EbInstanceModel;
using System;
using System.IO;
using System.Resources;

namespace IFC2X3
{
    public class IfcEllipseProfileDef : IfcParameterizedProfileDef
    { // : IfcParameterizedProfileDef
        [Immediate]
        public IfcPositiveLengthMeasure SemiAxis1;
        [Immediate]
        public IfcPositiveLengthMeasure SemiAxis2;
        public IfcEllipseProfileDef() { }
        /// <summary>
        /// Writes only the name and the bracketed list, with no instance label or semicolon of its
        /// own; if all five fields are null the output is IFCELLIPSEPROFILEDEF($,$,$,$,$).
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (ProfileType == null)
                p21File.Write("$");            
            else if (ProfileType.IsDerived)
                p21File.Write("*");
            else ProfileType.WriteToP21(p21File);
            p21File.Write(",");
            if (ProfileName == null)
                p21File.Write("$");            
            else if (ProfileName.IsDerived)
                p21File.Write("*");
            else ProfileName.WriteToP21(p21File);
            p21File.Write(",");
            // Position is written as a reference, not inline: an entity whose EIN is 12 gives #12.
            if (Position == null)
                p21File.Write("$");            
            else if (Position.IsDerived)
                p21File.Write("*");
            else p21File.Write("#" + Position.EIN);
            p21File.Write(",");
            if (SemiAxis1 == null)
                p21File.Write("$");            
            else if (SemiAxis1.IsDerived)
                p21File.Write("*");
            else SemiAxis1.WriteToP21(p21File);
            p21File.Write(",");
            if (SemiAxis2 == null)
                p21File.Write("$");            
            else if (SemiAxis2.IsDerived)
                p21File.Write("*");
            else SemiAxis2.WriteToP21(p21File);
            // Four commas always separate the five slots, so readers can match values by position
            // even when slots are '$'.
            p21File.Write(")");
        }
    }
}
