/*
 * Writes a time offset record with exactly three positional slots: HourOffset, MinuteOffset and
 * Sense, in that order. Each slot is $ when null, * when derived, or the value's own text. None of
 * the three is written as a # reference.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
public class IfcCoordinatedUniversalTimeOffset : P21Instance
{
    [ImmediateAttribute] public IfcHourInDay HourOffset;
    [ImmediateAttribute] public IfcMinuteInHour MinuteOffset;
    [ImmediateAttribute] public IfcAheadOrBehind Sense;
    public IfcCoordinatedUniversalTimeOffset() { }
    public override void WriteToP21(StreamWriter p21File)
    {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Slot order is fixed; for example, with HourOffset unset and MinuteOffset derived,
            // the record opens with $,* before Sense's text.
            if (HourOffset == null) p21File.Write("$");
            else
            {
                if (HourOffset.IsDerived)
                    p21File.Write("*");
                else
                    HourOffset.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (MinuteOffset == null) p21File.Write("$");
            else
            {
                if (MinuteOffset.IsDerived)
                    p21File.Write("*");
                else
                    MinuteOffset.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (Sense == null) p21File.Write("$");
            else
            {
                if (Sense.IsDerived)
                    p21File.Write("*");
                else
                    Sense.WriteToP21(p21File);
            }
            // There is no comma after the third slot, so the record holds exactly three values.
            p21File.Write(")");
    }
}
}
