/*
 * A weight quantity written as four positional values: Name, Description, a unit reference and the
 * mass value. The inherited values are written inline since the base override emits its own
 * closing parenthesis.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcQuantityWeight : IfcPhysicalSimpleQuantity
    {
        [ImmediateAttribute]
        public IfcMassMeasure WeightValue;

        public IfcQuantityWeight() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
                p21File.Write("*");
            else
                Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived)
                p21File.Write("*");
            else
                Description.WriteToP21(p21File);
            p21File.Write(",");
            if (Unit == null)
                p21File.Write("$");
            else if (Unit.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + Unit.EIN);
            p21File.Write(",");
            // The mass value takes the last slot. With a derived Name, Unit EIN 5 and the rest
            // null, the output is IFCQUANTITYWEIGHT(*,$,#5,$).
            if (WeightValue == null)
                p21File.Write("$");
            else if (WeightValue.IsDerived)
                p21File.Write("*");
            else
                WeightValue.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
