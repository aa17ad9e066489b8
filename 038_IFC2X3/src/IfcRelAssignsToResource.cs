/*
 * Writes a resource-assignment relationship as one Part 21 entity record of seven comma-separated
 * fields: the six inherited assignment attributes, then RelatingResource. Each field is tested in
 * the same order, null first (giving $) and then IsDerived (giving *), so a derived value is never
 * written out in full.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssignsToResource : IfcRelAssigns {

    [ImmediateAttribute]
    public IfcResource RelatingResource;

    public IfcRelAssignsToResource () {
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
            // RelatingResource is written as a reference built from its EIN, so EIN 42 becomes #42
            // instead of nested entity text.
            if (RelatingResource == null) p21File.Write("$");
            else if (RelatingResource.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingResource.EIN);
            p21File.Write(")");
        }
  }
}
