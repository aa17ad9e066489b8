/*
 * Writes an approval association as one Part 21 entity record: the upper-cased type name, then
 * GlobalId, OwnerHistory, Name, Description, RelatedObjects and RelatingApproval in that order.
 * Null fields print $ and fields flagged IsDerived print *, so every position is filled and the
 * field count stays at six.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssociatesApproval : IfcRelAssociates {

    [ImmediateAttribute]
    public IfcApproval RelatingApproval;

    public IfcRelAssociatesApproval () {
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
            // An unset approval still gives six fields, with $ as the last one, so the record ends
            // in ,$).
            if (RelatingApproval == null) p21File.Write("$");
            else if (RelatingApproval.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingApproval.EIN);
            p21File.Write(")");
        }
  }
}
