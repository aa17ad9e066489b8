/*
 * Writes a single-value property as a Part 21 record: the upper-cased runtime type name, then four
 * attributes in parentheses. Each attribute is $ when absent, * when derived, or the value's own
 * text.
 */
namespace IFC2X3 {
    public class IfcPropertySingleValue : IfcSimpleProperty {
        [EbInstanceModel.ImmediateAttribute] public IfcValue NominalValue;
        [EbInstanceModel.ImmediateAttribute] public IfcUnit Unit;

        public IfcPropertySingleValue() { }

        /// <summary>
        /// Inherited Name and Description come first. With only Name set and empty value and unit
        /// wrappers, the output is IFCPROPERTYSINGLEVALUE(, then Name's text, then ,$,$,$).
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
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
            // The test reads the wrapper's Value, not the wrapper itself, so a wrapper holding
            // nothing writes $.
            if (NominalValue.Value == null)
                p21File.Write("$");
            else if (NominalValue.Value.IsDerived)
                p21File.Write("*");
            else
                NominalValue.WriteToP21(p21File);
            p21File.Write(",");
            if (Unit.Value == null)
                p21File.Write("$");
            else if (Unit.Value.IsDerived)
                p21File.Write("*");
            else
                Unit.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
