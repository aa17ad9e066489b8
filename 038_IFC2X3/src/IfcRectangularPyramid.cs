/*
 * Writes a rectangular pyramid as a four-slot positional record. The slots are the inherited
 * Position, written as a # reference, followed by XLength, YLength and Height. Each slot becomes $
 * when null, * when derived, or the value's own text.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
public class IfcRectangularPyramid : IfcCsgPrimitive3D
{
    [ImmediateAttribute] public IfcPositiveLengthMeasure XLength;
    [ImmediateAttribute] public IfcPositiveLengthMeasure YLength;
    [ImmediateAttribute] public IfcPositiveLengthMeasure Height;
    public IfcRectangularPyramid() { }
    public override void WriteToP21(StreamWriter p21File)
    {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Position is the only slot taken from the base class, and it is written first.
            if (Position == null)
                p21File.Write("$");
            else
            {
                // With EIN 9 this slot reads #9; the placement instance itself is written
                // separately.
                if (Position.IsDerived)
                    p21File.Write("*");
                else
                    p21File.Write("#" + Position.EIN);
            }
            p21File.Write(",");
            if (XLength == null) p21File.Write("$");
            else
            {
                if (XLength.IsDerived)
                    p21File.Write("*");
                else
                    XLength.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (YLength == null) p21File.Write("$");
            else
            {
                if (YLength.IsDerived)
                    p21File.Write("*");
                else
                    YLength.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Height is the last slot, so the closing parenthesis follows directly.
            if (Height == null) p21File.Write("$");
            else
            {
                if (Height.IsDerived)
                    p21File.Write("*");
                else
                    Height.WriteToP21(p21File);
            }
            p21File.Write(")");
    }
}
}
