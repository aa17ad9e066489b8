/*
 * Writes a cost-item scheduling relationship as a seven-field Part 21 record with the same layout
 * as its control-assignment base, because it adds no attributes. Only the upper-cased type name,
 * IFCRELSCHEDULESCOSTITEMS, tells its output apart from a sibling such as the project-order
 * assignment holding the same field values.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelSchedulesCostItems : IfcRelAssignsToControl {

    public IfcRelSchedulesCostItems () {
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
            RelatedObjects.WriteToP21(p21File);
            p21File.Write( ",");
            if (RelatedObjectsType == null) p21File.Write("$");
            else if (RelatedObjectsType.IsDerived) p21File.Write("*");
            else RelatedObjectsType.WriteToP21(p21File);
            p21File.Write( ",");
            // RelatingControl closes the record. For example, with no control set and an
            // OwnerHistory whose EIN is 7, the second field is #7 and the field before the closing
            // parenthesis is $.
            if (RelatingControl == null) p21File.Write("$");
            else if (RelatingControl.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingControl.EIN);
            p21File.Write(")");
        }
  }
}
