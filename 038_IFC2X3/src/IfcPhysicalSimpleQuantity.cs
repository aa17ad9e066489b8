/*
 * Adds a unit to the base quantity and writes three positional values: Name, Description and the
 * unit.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPhysicalSimpleQuantity : IfcPhysicalQuantity
    {
        [ImmediateAttribute]
        public IfcNamedUnit Unit;

        public IfcPhysicalSimpleQuantity() { }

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
            // The unit is another instance, so it is written as # plus its EIN rather than inline.
            // The IfcQuantity subclasses write these same three values and then add their measure
            // value.
            if (Unit == null)
                p21File.Write("$");
            else if (Unit.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + Unit.EIN);

            p21File.Write(")");
        }
    }
}
