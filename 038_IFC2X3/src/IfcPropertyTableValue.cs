/*
 * Writes a table-valued property as a Part 21 record: the upper-cased runtime type name and seven
 * attributes in parentheses, separated by six commas. Single attributes are $ when absent, * when
 * derived, or their own text. The two value lists go whole to the list writer.
 */
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcPropertyTableValue : IfcSimpleProperty {
        [EbInstanceModel.ImmediateAttribute] public List<IfcValue> DefiningValues;
        [EbInstanceModel.ImmediateAttribute] public List<IfcValue> DefinedValues;
        [EbInstanceModel.ImmediateAttribute] public IfcText Expression;
        [EbInstanceModel.ImmediateAttribute] public IfcUnit DefiningUnit;
        [EbInstanceModel.ImmediateAttribute] public IfcUnit DefinedUnit;

        public IfcPropertyTableValue() { }

        /// <summary>
        /// Order fixes each attribute's position, so DefiningValues must stay third and
        /// DefinedValues fourth. Swapping two writes would exchange their meaning in the output
        /// with no error.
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
            // The lists are written through a list extension with no null check here. The list
            // writer writes a null list as "$".
            DefiningValues.WriteToP21(p21File);
            p21File.Write(",");
            DefinedValues.WriteToP21(p21File);
            p21File.Write(",");
            if (Expression == null)
                p21File.Write("$");
            else if (Expression.IsDerived)
                p21File.Write("*");
            else
                Expression.WriteToP21(p21File);
            p21File.Write(",");
            // Both unit wrappers are tested through their Value, so a wrapper holding nothing
            // writes $. With Expression unset and both units empty, the record ends $,$,$).
            if (DefiningUnit.Value == null)
                p21File.Write("$");
            else if (DefiningUnit.Value.IsDerived)
                p21File.Write("*");
            else
                DefiningUnit.WriteToP21(p21File);
            p21File.Write(",");
            if (DefinedUnit.Value == null)
                p21File.Write("$");
            else if (DefinedUnit.Value.IsDerived)
                p21File.Write("*");
            else
                DefinedUnit.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
