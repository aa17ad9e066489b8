/*
 * Serializes a condition-criterion record as one STEP Part 21 entity: the upper-cased runtime type
 * name, then seven positional attributes in parentheses. The first five slots come from fields
 * that this class does not declare and inherits from its base chain. The last two slots are this
 * class's own fields. Each slot is written as "$" when unset and "*" when flagged derived.
 * Otherwise OwnerHistory is written as a "#" reference and every other value uses its own
 * WriteToP21 output.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConditionCriterion : IfcControl
{

            /// <summary>
            /// Select-typed field. The writer tests the wrapped Value rather than the field itself,
            /// so a null Value is what produces "$" in the sixth slot.
            /// </summary>
            [ImmediateAttribute]
        public IfcConditionCriterionSelect  Criterion; // is Immediate

            [ImmediateAttribute]
        public IfcDateTimeSelect  CriterionDateTime; // is Immediate


    #region INSTANCE CODE
    public IfcConditionCriterion () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId is null)
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else
            this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (this.OwnerHistory is null)
                p21File.Write("$");
            else if (this.OwnerHistory.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.OwnerHistory.EIN}");
            p21File.Write(",");
            if (this.Name is null)
                p21File.Write("$");
            else if (this.Name.IsDerived)
                p21File.Write("*");
            else
            this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description is null)
                p21File.Write("$");
            else if (this.Description.IsDerived)
                p21File.Write("*");
            else
            this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ObjectType is null)
                p21File.Write("$");
            else if (this.ObjectType.IsDerived)
                p21File.Write("*");
            else
            this.ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            // Part 21 attributes are positional, so these two slots must stay after the inherited
            // five. With both Values null, the record ends ",$,$)".
            if (this.Criterion.Value is null)
                p21File.Write("$");
            else if (this.Criterion.Value.IsDerived)
                p21File.Write("*");
            else
            this.Criterion.WriteToP21(p21File);
            p21File.Write(",");
            if (this.CriterionDateTime.Value is null)
                p21File.Write("$");
            else if (this.CriterionDateTime.Value.IsDerived)
                p21File.Write("*");
            else
            this.CriterionDateTime.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
