/*
 * Writes a classification association as a six-field Part 21 record whose last field is a select
 * value that can hold one of several types. Unlike the plain references, this field takes its null
 * and derived checks from the select's Value, while the select wrapper itself does the writing.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssociatesClassification : IfcRelAssociates {

    [ImmediateAttribute]
    public IfcClassificationNotationSelect RelatingClassification;

    public IfcRelAssociatesClassification () {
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
            // The test reads RelatingClassification.Value, so $ or * depends on the held value
            // rather than on the wrapper. When a value is present and not derived, the wrapper's
            // own WriteToP21 produces the field.
            if (RelatingClassification.Value == null) p21File.Write("$");
            else if (RelatingClassification.Value.IsDerived) p21File.Write("*");
            else RelatingClassification.WriteToP21(p21File);
            p21File.Write(")");
        }
  }
}
