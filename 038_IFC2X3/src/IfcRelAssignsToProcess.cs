/*
 * Writes a process-assignment relationship as one Part 21 entity record, using the same
 * per-attribute pattern as the other relationship classes: null gives $, IsDerived gives *, and
 * linked entities are written as # plus their EIN. RelatingProcess and QuantityInProcess follow
 * the six inherited attributes, which gives eight comma-separated fields.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssignsToProcess : IfcRelAssigns {

    [ImmediateAttribute]
    public IfcProcess RelatingProcess;

    [ImmediateAttribute]
    public IfcMeasureWithUnit QuantityInProcess;

    public IfcRelAssignsToProcess () {
    }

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
            // RelatedObjects has no $ or * branch, so whatever its own WriteToP21 emits fills this
            // position.
            RelatedObjects.WriteToP21(p21File);
            p21File.Write( ",");
            if (RelatedObjectsType == null) p21File.Write("$");
            else if (RelatedObjectsType.IsDerived) p21File.Write("*");
            else RelatedObjectsType.WriteToP21(p21File);
            p21File.Write( ",");
            if (RelatingProcess == null) p21File.Write("$");
            else if (RelatingProcess.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingProcess.EIN);
            p21File.Write( ",");
            // QuantityInProcess is written as a reference, so the measure object appears as #EIN
            // rather than inline.
            if (QuantityInProcess == null) p21File.Write("$");
            else if (QuantityInProcess.IsDerived) p21File.Write("*");
            else p21File.Write("#" + QuantityInProcess.EIN);
            p21File.Write(")");
        }
  }
}
