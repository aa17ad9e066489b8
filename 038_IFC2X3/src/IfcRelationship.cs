/*
 * Writes a relationship as a four-field Part 21 record holding only the root attributes GlobalId,
 * OwnerHistory, Name and Description. The same four blocks open every relationship writer in this
 * document. Each turns null into $ and an IsDerived value into *, and otherwise writes the value
 * inline or, for OwnerHistory, as a #EIN reference.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelationship : IfcRoot {

    public IfcRelationship () {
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
            p21File.Write(")");
        }
  }
}
