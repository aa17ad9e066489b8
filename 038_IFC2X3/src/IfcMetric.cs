/*
 * Writes a metric constraint as a ten-attribute Part 21 entity: the seven IfcConstraint slots in
 * the base order, then the benchmark, the value source and the data value. The base slots are
 * written here in full rather than delegated, since IfcConstraint's writer ends with the closing
 * parenthesis. Two of the own attributes are tested on their fields, while the data value is a
 * select wrapper tested through Value.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcMetric : IfcConstraint
{

            [ImmediateAttribute]
        public IfcBenchmarkEnum  Benchmark; // is Immediate

            [ImmediateAttribute]
        public IfcLabel  ValueSource; // is Immediate

            [ImmediateAttribute]
        public IfcMetricValueSelect  DataValue; // is Immediate


    #region INSTANCE CODE
    public IfcMetric () {}
    #endregion

    #region WRITE METHODS
    /// <summary>
    /// Output begins with the runtime type name, so any subclass without its own override would
    /// print its name over these ten slots.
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
            // The three own attributes must follow the seventh slot in this order. Moving them
            // would shift every later position that a Part 21 reader expects.
            if (this.Benchmark is null)
                p21File.Write("$");
            else if (this.Benchmark.IsDerived)
                p21File.Write("*");
            else
            this.Benchmark.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ValueSource is null)
                p21File.Write("$");
            else if (this.ValueSource.IsDerived)
                p21File.Write("*");
            else
            this.ValueSource.WriteToP21(p21File);
            p21File.Write(",");
            // DataValue is a select wrapper, so null and derived are judged on its Value. For
            // example, a metric with only Name and DataValue set writes
            // IFCMETRIC(<name>,$,$,$,$,$,$,$,$,<value>).
            if (this.DataValue.Value is null)
                p21File.Write("$");
            else if (this.DataValue.Value.IsDerived)
                p21File.Write("*");
            else
            this.DataValue.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
