/*
 * Assigns objects to a group and writes a seven-field Part 21 record, repeating the six
 * IfcRelAssigns fields in base order and appending RelatingGroup.
 */
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcRelAssignsToGroup: IfcRelAssigns {
		/// <summary>
		/// Holds the group that receives the objects; it is written as an EIN reference.
		/// </summary>
		[Immediate]public IfcGroup RelatingGroup;

        public IfcRelAssignsToGroup() {}

        public override void WriteToP21(System.IO.StreamWriter p21File) {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if (GlobalId == null) p21File.Write("$"); else if (GlobalId.IsDerived) p21File.Write("*"); else GlobalId.WriteToP21(p21File);
			p21File.Write(",");
			if (OwnerHistory == null) p21File.Write("$"); else if (OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + OwnerHistory.EIN);
			p21File.Write(",");
			if (Name == null) p21File.Write("$"); else if (Name.IsDerived) p21File.Write("*"); else Name.WriteToP21(p21File);
			p21File.Write(",");
			if (Description == null) p21File.Write("$"); else if (Description.IsDerived) p21File.Write("*"); else Description.WriteToP21(p21File);
			p21File.Write(",");
			// Written as a whole by the list's own WriteToP21, with no $ or * branch here.
			RelatedObjects.WriteToP21(p21File);
			p21File.Write(",");
			if (RelatedObjectsType == null) p21File.Write("$"); else if (RelatedObjectsType.IsDerived) p21File.Write("*"); else RelatedObjectsType.WriteToP21(p21File);
			p21File.Write(",");
			// A group at EIN 40 gives ,#40) as the record's tail.
			if (RelatingGroup == null) p21File.Write("$"); else if (RelatingGroup.IsDerived) p21File.Write("*"); else p21File.Write("#" + RelatingGroup.EIN);
			p21File.Write(")");
		}

    }
}
