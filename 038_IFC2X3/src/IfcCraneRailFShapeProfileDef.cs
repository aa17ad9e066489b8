/*
 * Writes an F-shaped crane rail profile as one positional record. The upper-cased class name is
 * followed by ProfileType, ProfileName and Position from the base profile, then this class's nine
 * length measures: twelve slots in all. A null slot becomes $, a derived one *, and a set one its
 * own text. Position alone is written as a # reference to another instance. Values are emitted as
 * stored, without range checks.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
public class IfcCraneRailFShapeProfileDef : IfcParameterizedProfileDef
{
    /// <summary>
    /// The nine measures are declared in the same order WriteToP21 writes them, from OverallHeight
    /// to CentreOfGravityInY.
    /// </summary>
    [ImmediateAttribute] public IfcPositiveLengthMeasure OverallHeight;
    /// <summary>
    /// HeadWidth comes before Radius here, whereas the A-shape profile puts BaseWidth2 and Radius
    /// first. The slot lists differ, so each class's order must be kept separately.
    /// </summary>
    [ImmediateAttribute] public IfcPositiveLengthMeasure HeadWidth;
    [ImmediateAttribute] public IfcPositiveLengthMeasure Radius;
    [ImmediateAttribute] public IfcPositiveLengthMeasure HeadDepth2;
    [ImmediateAttribute] public IfcPositiveLengthMeasure HeadDepth3;
    [ImmediateAttribute] public IfcPositiveLengthMeasure WebThickness;
    [ImmediateAttribute] public IfcPositiveLengthMeasure BaseDepth1;
    [ImmediateAttribute] public IfcPositiveLengthMeasure BaseDepth2;
    [ImmediateAttribute] public IfcPositiveLengthMeasure CentreOfGravityInY;
    public IfcCraneRailFShapeProfileDef() { }
    public override void WriteToP21(StreamWriter p21File)
    {
            // The keyword comes from the runtime type, so an inheriting subclass writes its own
            // name.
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
            // The third slot holds a reference, # plus Position's EIN, rather than the placement's
            // contents.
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
            // Slot four begins this class's own measures.
            if (OverallHeight == null) p21File.Write("$");
            else
            {
                if (OverallHeight.IsDerived)
                    p21File.Write("*");
                else
                    OverallHeight.WriteToP21(p21File);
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
            if (Radius == null) p21File.Write("$");
            else
            {
                if (Radius.IsDerived)
                    p21File.Write("*");
                else
                    Radius.WriteToP21(p21File);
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
            // HeadDepth3 follows HeadDepth2 directly; both slots are independent, and either may
            // be $ or * on its own.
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
            // There are only two base depths here, so BaseDepth2 is followed directly by the
            // centre-of-gravity slot.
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
            // CentreOfGravityInY is the twelfth and last slot, so no comma follows.
            if (CentreOfGravityInY == null) p21File.Write("$");
            else
            {
                if (CentreOfGravityInY.IsDerived)
                    p21File.Write("*");
                else
                    CentreOfGravityInY.WriteToP21(p21File);
            }
            // The record ends at the parenthesis; any terminator is left to the caller.
            p21File.Write(")");
    }
}
}
