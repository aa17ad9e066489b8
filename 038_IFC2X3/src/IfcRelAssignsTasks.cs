/*
 * Serializes one task-assignment relationship as a STEP physical-file (Part 21) entity record. The
 * record is the upper-cased runtime type name followed by every attribute in parentheses. The six
 * inherited attributes come first and TimeForTask comes last, separated by commas, so the field
 * order here must match the order a reader expects by position.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssignsTasks : IfcRelAssignsToControl {

    [ImmediateAttribute]
    public IfcScheduleTimeControl TimeForTask;

    public IfcRelAssignsTasks () {
    }

    /// <summary>
    /// Writes only NAME(...), with no instance number or trailing semicolon; for example the type
    /// name IfcRelAssignsTasks becomes IFCRELASSIGNSTASKS. For each attribute, null becomes $, a
    /// value flagged IsDerived becomes *, entity references become # plus their EIN, and simple
    /// values write themselves inline.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write( "(");
            if (GlobalId == null) p21File.Write("$");
            else if (GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write( ",");
            if (OwnerHistory == null) p21File.Write("$");
            else if (OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#" + OwnerHistory.EIN);
          p21File.Write( ",");
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write( ",");
            if (Description == null) p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write( ",");
            RelatedObjects.WriteToP21(p21File);
            p21File.Write( ",");
            if (RelatedObjectsType == null) p21File.Write("$");
            else if (RelatedObjectsType.IsDerived) p21File.Write("*");
            else RelatedObjectsType.WriteToP21(p21File);
            p21File.Write( ",");
            if (RelatingControl == null) p21File.Write("$");
            else if (RelatingControl.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingControl.EIN);
            p21File.Write( ",");
            if (TimeForTask == null) p21File.Write("$");
            else if (TimeForTask.IsDerived) p21File.Write("*");
            else p21File.Write("#" + TimeForTask.EIN);
            p21File.Write(")");
        }
  }
}
