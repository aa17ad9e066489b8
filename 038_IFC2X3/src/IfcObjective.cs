/*
 * Writes an objective constraint as an eleven-attribute Part 21 entity: the seven inherited
 * IfcConstraint slots, then two metric references, the qualifier and a user-defined qualifier. The
 * metrics are separate entities that appear only as "#" references to their EINs; their own
 * records come from IfcMetric.WriteToP21, not from here. The base slots are written in full
 * because the base writer closes the record.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcObjective : IfcConstraint
{

            /// <summary>
            /// Typed as IfcMetric, an entity, so both this field and ResultValues are written as
            /// "#" references rather than as inline values.
            /// </summary>
            [ImmediateAttribute]
        public IfcMetric  BenchmarkValues; // is Immediate

            [ImmediateAttribute]
        public IfcMetric  ResultValues; // is Immediate

            [ImmediateAttribute]
        public IfcObjectiveEnum  ObjectiveQualifier; // is Immediate

            [ImmediateAttribute]
        public IfcLabel  UserDefinedQualifier; // is Immediate


    #region INSTANCE CODE
    public IfcObjective () {}
    #endregion

    #region WRITE METHODS
    /// <summary>
    /// A fully unset objective writes IFCOBJECTIVE($,$,$,$,$,$,$,$,$,$,$), with eleven $ slots.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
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
            if (this.ConstraintGrade is null)
                p21File.Write("$");
            else if (this.ConstraintGrade.IsDerived)
                p21File.Write("*");
            else
            this.ConstraintGrade.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ConstraintSource is null)
                p21File.Write("$");
            else if (this.ConstraintSource.IsDerived)
                p21File.Write("*");
            else
            this.ConstraintSource.WriteToP21(p21File);
            p21File.Write(",");
            // CreatingActor and CreationTime are the only select wrappers in this record, so only
            // they are tested through Value.
            if (this.CreatingActor.Value is null)
                p21File.Write("$");
            else if (this.CreatingActor.Value.IsDerived)
                p21File.Write("*");
            else
            this.CreatingActor.WriteToP21(p21File);
            p21File.Write(",");
            if (this.CreationTime.Value is null)
                p21File.Write("$");
            else if (this.CreationTime.Value.IsDerived)
                p21File.Write("*");
            else
            this.CreationTime.WriteToP21(p21File);
            p21File.Write(",");
            if (this.UserDefinedGrade is null)
                p21File.Write("$");
            else if (this.UserDefinedGrade.IsDerived)
                p21File.Write("*");
            else
            this.UserDefinedGrade.WriteToP21(p21File);
            p21File.Write(",");
            // BenchmarkValues and ResultValues are checked independently. For example, an EIN of 5
            // with ResultValues unset gives ,#5,$ in slots eight and nine.
            if (this.BenchmarkValues is null)
                p21File.Write("$");
            else if (this.BenchmarkValues.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.BenchmarkValues.EIN}");
            p21File.Write(",");
            if (this.ResultValues is null)
                p21File.Write("$");
            else if (this.ResultValues.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.ResultValues.EIN}");
            p21File.Write(",");
            // ObjectiveQualifier and UserDefinedQualifier are written independently. The writer
            // ties neither to the other, so a user-defined qualifier is emitted whatever the enum
            // holds.
            if (this.ObjectiveQualifier is null)
                p21File.Write("$");
            else if (this.ObjectiveQualifier.IsDerived)
                p21File.Write("*");
            else
            this.ObjectiveQualifier.WriteToP21(p21File);
            p21File.Write(",");
            if (this.UserDefinedQualifier is null)
                p21File.Write("$");
            else if (this.UserDefinedQualifier.IsDerived)
                p21File.Write("*");
            else
            this.UserDefinedQualifier.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
