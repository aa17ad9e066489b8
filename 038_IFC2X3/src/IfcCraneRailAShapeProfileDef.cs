/*
 * Writes an A-shaped crane rail profile as one positional record. The upper-cased class name comes
 * first. Then come the three inherited profile attributes, ProfileType, ProfileName and Position,
 * followed by the twelve length measures declared here: fifteen slots in all. Every measure
 * follows the same rule: $ when null, * when derived, otherwise its own text. Position is the only
 * slot written as a # reference to another instance. Nothing is computed or validated here; values
 * are written exactly as set.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
public class IfcCraneRailAShapeProfileDef : IfcParameterizedProfileDef
{
    /// <summary>
    /// The twelve measures are declared in the same order WriteToP21 emits them. Keeping the
    /// declarations and write blocks in step makes slot positions easy to check.
    /// </summary>
    [ImmediateAttribute] public IfcPositiveLengthMeasure OverallHeight;
    [ImmediateAttribute] public IfcPositiveLengthMeasure BaseWidth2;
    [ImmediateAttribute] public IfcPositiveLengthMeasure Radius;
    [ImmediateAttribute] public IfcPositiveLengthMeasure HeadWidth;
    [ImmediateAttribute] public IfcPositiveLengthMeasure HeadDepth2;
    [ImmediateAttribute] public IfcPositiveLengthMeasure HeadDepth3;
    [ImmediateAttribute] public IfcPositiveLengthMeasure WebThickness;
    [ImmediateAttribute] public IfcPositiveLengthMeasure BaseWidth4;
    [ImmediateAttribute] public IfcPositiveLengthMeasure BaseDepth1;
    [ImmediateAttribute] public IfcPositiveLengthMeasure BaseDepth2;
    [ImmediateAttribute] public IfcPositiveLengthMeasure BaseDepth3;
    [ImmediateAttribute] public IfcPositiveLengthMeasure CentreOfGravityInY;
    public IfcCraneRailAShapeProfileDef() { }
    public override void WriteToP21(StreamWriter p21File)
    {
            // Runtime type name, so the keyword here is IFCCRANERAILASHAPEPROFILEDEF unless a
            // subclass inherits the method.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (ProfileType == null)
                p21File.Write("$");
            else
            {
                if (ProfileType.IsDerived)
                    p21File.Write("*");
                else
                    ProfileType.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ProfileName == null)
                p21File.Write("$");
            else
            {
                if (ProfileName.IsDerived)
                    p21File.Write("*");
                else
                    ProfileName.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Position is written as # plus its EIN, for example #12, so the placement instance
            // must exist elsewhere in the same file.
            if (Position == null)
                p21File.Write("$");
            else
            {
                if (Position.IsDerived)
                    p21File.Write("*");
                else
                    p21File.Write("#" + Position.EIN);
            }
            p21File.Write(",");
            // From here on, every slot is one of this class's measures, starting at slot four.
            if (OverallHeight == null) p21File.Write("$");
            else
            {
                if (OverallHeight.IsDerived)
                    p21File.Write("*");
                else
                    OverallHeight.WriteToP21(p21File);
            }
            p21File.Write(",");
            // BaseWidth2 comes second among the measures and precedes Radius and HeadWidth. The
            // F-shape profile orders its measures differently, so blocks cannot be copied between
            // the two classes.
            if (BaseWidth2 == null) p21File.Write("$");
            else
            {
                if (BaseWidth2.IsDerived)
                    p21File.Write("*");
                else
                    BaseWidth2.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (Radius == null) p21File.Write("$");
            else
            {
                if (Radius.IsDerived)
                    p21File.Write("*");
                else
                    Radius.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (HeadWidth == null) p21File.Write("$");
            else
            {
                if (HeadWidth.IsDerived)
                    p21File.Write("*");
                else
                    HeadWidth.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (HeadDepth2 == null) p21File.Write("$");
            else
            {
                if (HeadDepth2.IsDerived)
                    p21File.Write("*");
                else
                    HeadDepth2.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Each measure block writes one slot and one following comma. Removing a comma merges
            // two values; adding one inserts an empty slot.
            if (HeadDepth3 == null) p21File.Write("$");
            else
            {
                if (HeadDepth3.IsDerived)
                    p21File.Write("*");
                else
                    HeadDepth3.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (WebThickness == null) p21File.Write("$");
            else
            {
                if (WebThickness.IsDerived)
                    p21File.Write("*");
                else
                    WebThickness.WriteToP21(p21File);
            }
            p21File.Write(",");
            // BaseWidth4 sits between WebThickness and BaseDepth1 in the sequence. Reordering it
            // would put its value into a different attribute for any reader.
            if (BaseWidth4 == null) p21File.Write("$");
            else
            {
                if (BaseWidth4.IsDerived)
                    p21File.Write("*");
                else
                    BaseWidth4.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (BaseDepth1 == null) p21File.Write("$");
            else
            {
                if (BaseDepth1.IsDerived)
                    p21File.Write("*");
                else
                    BaseDepth1.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (BaseDepth2 == null) p21File.Write("$");
            else
            {
                if (BaseDepth2.IsDerived)
                    p21File.Write("*");
                else
                    BaseDepth2.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (BaseDepth3 == null) p21File.Write("$");
            else
            {
                if (BaseDepth3.IsDerived)
                    p21File.Write("*");
                else
                    BaseDepth3.WriteToP21(p21File);
            }
            p21File.Write(",");
            // CentreOfGravityInY is the fifteenth and final slot, so no comma follows it.
            if (CentreOfGravityInY == null) p21File.Write("$");
            else
            {
                if (CentreOfGravityInY.IsDerived)
                    p21File.Write("*");
                else
                    CentreOfGravityInY.WriteToP21(p21File);
            }
            // Only the closing parenthesis is written; no semicolon or line break.
            p21File.Write(")");
    }
}
}
