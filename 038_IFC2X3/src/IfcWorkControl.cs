/*
 * Writes a work control as one positional record. The record is the upper-cased class name, five
 * inherited attributes, then the ten declared here: fifteen slots. Plain attributes become $ when
 * null, * when derived, or their own text. OwnerHistory is a # reference. The three date-time
 * fields are select wrappers; these are tested through their Value but written through the wrapper
 * itself. Creators is handed whole to the list writer. The closing parenthesis ends the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
public class IfcWorkControl : IfcControl
{
    [ImmediateAttribute] public IfcIdentifier Identifier;
    /// <summary>
    /// A select field: WriteToP21 checks the wrapped Value for null or derived, then lets the
    /// wrapper write the chosen alternative.
    /// </summary>
    [ImmediateAttribute] public IfcDateTimeSelect CreationDate;
    /// <summary>
    /// A list slot: its text comes entirely from the list's WriteToP21, with no $ or * branch in
    /// this method.
    /// </summary>
    [ImmediateAttribute] public List<IfcPerson> Creators;
    [ImmediateAttribute] public IfcLabel Purpose;
    [ImmediateAttribute] public IfcTimeMeasure Duration;
    [ImmediateAttribute] public IfcTimeMeasure TotalFloat;
    [ImmediateAttribute] public IfcDateTimeSelect StartTime;
    [ImmediateAttribute] public IfcDateTimeSelect FinishTime;
    [ImmediateAttribute] public IfcWorkControlTypeEnum WorkControlType;
    [ImmediateAttribute] public IfcLabel UserDefinedControlType;
    public IfcWorkControl() { }
    public override void WriteToP21(StreamWriter p21File)
    {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null) p21File.Write("$");
            else
            {
                if (GlobalId.IsDerived)
                    p21File.Write("*");
                else
                    GlobalId.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (OwnerHistory == null)
                p21File.Write("$");
            else
            {
                // Written as # plus the EIN of the owner history instance; EIN 5 gives #5.
                if (OwnerHistory.IsDerived)
                    p21File.Write("*");
                else
                    p21File.Write("#" + OwnerHistory.EIN);
            }
            p21File.Write(",");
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
            if (Description == null)
                p21File.Write("$");
            else
            {
                if (Description.IsDerived)
                    p21File.Write("*");
                else
                    Description.WriteToP21(p21File);
            }
            p21File.Write(",");
            // ObjectType is the fifth and last inherited slot; the class's own attributes begin
            // after the next comma.
            if (ObjectType == null)
                p21File.Write("$");
            else
            {
                if (ObjectType.IsDerived)
                    p21File.Write("*");
                else
                    ObjectType.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (Identifier == null)
                p21File.Write("$");
            else
            {
                if (Identifier.IsDerived)
                    p21File.Write("*");
                else
                    Identifier.WriteToP21(p21File);
            }
            p21File.Write(",");
            // The null and derived checks look at the wrapped Value, not the wrapper, so an empty
            // selection writes $. The wrapper's own WriteToP21 is used only when a value is
            // present.
            if (CreationDate.Value == null)
                p21File.Write("$");
            else
            {
                if (CreationDate.Value.IsDerived)
                    p21File.Write("*");
                else
                    CreationDate.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Creators fills slot eight. Whatever the list writer emits is the whole slot, and the
            // comma after it keeps Purpose in slot nine.
            Creators.WriteToP21(p21File);
            p21File.Write(",");
            if (Purpose == null)
                p21File.Write("$");
            else
            {
                if (Purpose.IsDerived)
                    p21File.Write("*");
                else
                    Purpose.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Duration and TotalFloat are plain time measures, checked on the field itself rather
            // than through a Value.
            if (Duration == null)
                p21File.Write("$");
            else
            {
                if (Duration.IsDerived)
                    p21File.Write("*");
                else
                    Duration.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (TotalFloat == null)
                p21File.Write("$");
            else
            {
                if (TotalFloat.IsDerived)
                    p21File.Write("*");
                else
                    TotalFloat.WriteToP21(p21File);
            }
            p21File.Write(",");
            // StartTime and FinishTime repeat CreationDate's pattern, testing Value before
            // delegating to the select wrapper.
            if (StartTime.Value == null)
                p21File.Write("$");
            else
            {
                if (StartTime.Value.IsDerived)
                    p21File.Write("*");
                else
                    StartTime.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (FinishTime.Value == null)
                p21File.Write("$");
            else
            {
                if (FinishTime.Value.IsDerived)
                    p21File.Write("*");
                else
                    FinishTime.WriteToP21(p21File);
            }
            p21File.Write(",");
            // WorkControlType takes slot fourteen, just before UserDefinedControlType.
            if (WorkControlType == null)
                p21File.Write("$");
            else
            {
                if (WorkControlType.IsDerived)
                    p21File.Write("*");
                else
                    WorkControlType.WriteToP21(p21File);
            }
            p21File.Write(",");
            // The last slot; no comma follows it.
            if (UserDefinedControlType == null)
                p21File.Write("$");
            else
            {
                if (UserDefinedControlType.IsDerived)
                    p21File.Write("*");
                else
                    UserDefinedControlType.WriteToP21(p21File);
            }
            p21File.Write(")");
    }
}
}
