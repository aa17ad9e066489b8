/*
 * Assigns objects to a control entity and writes a seven-field Part 21 record: the IfcRelAssigns
 * fields in their base order, followed by RelatingControl as the last field.
 */
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcRelAssignsToControl: IfcRelAssigns {
		/// <summary>
		/// Serialised as a # reference by EIN; its contents are not written inline here.
		/// </summary>
		[Immediate]public IfcControl RelatingControl;

        public IfcRelAssignsToControl() {}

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
			RelatedObjects.WriteToP21(p21File);
			p21File.Write(",");
			if (RelatedObjectsType == null) p21File.Write("$"); else if (RelatedObjectsType.IsDerived) p21File.Write("*"); else RelatedObjectsType.WriteToP21(p21File);
			p21File.Write(",");
			// A null control yields $ in position seven, so the record still has seven fields, for
			// example IFCRELASSIGNSTOCONTROL(...,$).
			if (RelatingControl == null) p21File.Write("$"); else if (RelatingControl.IsDerived) p21File.Write("*"); else p21File.Write("#" + RelatingControl.EIN);
			p21File.Write(")");
		}

    }
}
