/*
 * Writes a space-occupancy relationship as an eight-field Part 21 record with the attributes of
 * its actor-assignment base, because this class declares no fields of its own. The six assignment
 * fields come first, then RelatingActor and ActingRole, both written as #EIN references.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelOccupiesSpaces : IfcRelAssignsToActor {

    public IfcRelOccupiesSpaces () {
    }

    public override void WriteToP21(StreamWriter p21File) {
            // The name comes from the runtime type, so this record starts with
            // IFCRELOCCUPIESSPACES( even though every field is inherited.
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
            if (RelatingActor == null) p21File.Write("$");
            else if (RelatingActor.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingActor.EIN);
            p21File.Write( ",");
            // ActingRole is handled as an entity reference: null writes $, a derived role writes
            // *, and otherwise # is followed by its EIN.
            if (ActingRole == null) p21File.Write("$");
            else if (ActingRole.IsDerived) p21File.Write("*");
            else p21File.Write("#" + ActingRole.EIN);
            p21File.Write(")");
        }
  }
}
