/*
 * Represents a quantity built from other quantities and writes it as a six-value Part 21 record.
 * The override writes the inherited Name and Description itself rather than calling the base,
 * because base.WriteToP21 would emit a complete record with its own name and closing parenthesis.
 * The four attributes declared here follow the inherited ones.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPhysicalComplexQuantity : IfcPhysicalQuantity
    {
        [ImmediateAttribute]
        public List<IfcPhysicalQuantity> HasQuantities;

        [ImmediateAttribute]
        public IfcLabel Discrimination;

        [ImmediateAttribute]
        public IfcLabel Quality;

        [ImmediateAttribute]
        public IfcLabel Usage;

        public IfcPhysicalComplexQuantity() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The inherited values go first because slots are positional; writing this class's own
            // attributes ahead of them would shift every value into the wrong slot.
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
            // The nested quantities go through the list's own WriteToP21, which decides how the
            // members appear; no $ or * test is applied here.
            HasQuantities.WriteToP21(p21File);
            p21File.Write(",");
            if (Discrimination == null)
                p21File.Write("$");
            else if (Discrimination.IsDerived)
                p21File.Write("*");
            else
                Discrimination.WriteToP21(p21File);
            p21File.Write(",");
            if (Quality == null)
                p21File.Write("$");
            else if (Quality.IsDerived)
                p21File.Write("*");
            else
                Quality.WriteToP21(p21File);
            p21File.Write(",");
            if (Usage == null)
                p21File.Write("$");
            else if (Usage.IsDerived)
                p21File.Write("*");
            else
                Usage.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
