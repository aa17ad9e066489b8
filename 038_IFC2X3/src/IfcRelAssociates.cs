/*
 * Writes an association relationship as a five-field Part 21 record: the four root attributes
 * GlobalId, OwnerHistory, Name and Description, then the RelatedObjects list. The subclasses in
 * this document override WriteToP21 and repeat these five fields before their own. Changing the
 * order here therefore means changing it in each of them too.
 */
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {

  public class IfcRelAssociates : IfcRelationship {

    [ImmediateAttribute]
    public List<IfcRoot> RelatedObjects;

    public IfcRelAssociates () {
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
            // The list is written without a $ or * check, so this position always holds the list's
            // own output.
            RelatedObjects.WriteToP21(p21File);
            p21File.Write(")");
        }
  }
}
