/*
 * Writes a conversion-based unit as one positional record. It holds the upper-cased class name,
 * then Dimensions and UnitType from the base unit, then Name and ConversionFactor declared here.
 * Null slots become $, derived ones become *, and the rest become their value or a # reference.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
public class IfcConversionBasedUnit : IfcNamedUnit
{
    [ImmediateAttribute] public IfcLabel Name;
    [ImmediateAttribute] public IfcMeasureWithUnit ConversionFactor;
    public IfcConversionBasedUnit() { }
    public override void WriteToP21(StreamWriter p21File)
    {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Dimensions is written as # followed by the EIN of a separate instance rather than
            // inlined, so that instance has to be written to the same file.
            if (Dimensions == null)
                p21File.Write("$");
            else
            {
                if (Dimensions.IsDerived)
                    p21File.Write("*");
                else
                    p21File.Write("#" + Dimensions.EIN);
            }
            p21File.Write(",");
            if (UnitType == null)
                p21File.Write("$");
            else
            {
                if (UnitType.IsDerived)
                    p21File.Write("*");
                else
                    UnitType.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Name is declared on this class, so it takes the third slot even though a base class
            // may define its own attributes.
            if (Name == null)
                p21File.Write("$");
            else
            {
                if (Name.IsDerived)
                    p21File.Write("*");
                else
                    Name.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ConversionFactor == null)
                p21File.Write("$");
            else
            {
                // ConversionFactor is also a reference; with EIN 7 this slot reads #7, and the
                // record then closes.
                if (ConversionFactor.IsDerived)
                    p21File.Write("*");
                else
                    p21File.Write("#" + ConversionFactor.EIN);
            }
            p21File.Write(")");
    }
}
}
