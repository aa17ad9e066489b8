/*
 * Base for assignment relationships: holds the list of assigned objects plus an object-type value,
 * and writes them as fields five and six after the four IfcRelationship attributes. The subclasses
 * in this program that are shown append their own fields after these six, keeping this prefix.
 */
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {

    public class IfcRelAssigns: IfcRelationship {
		[Immediate]public List<IfcObjectDefinition> RelatedObjects;
		/// <summary>
		/// Written through its own WriteToP21 as a value, not as a # reference.
		/// </summary>
		[Immediate]public IfcObjectTypeEnum RelatedObjectsType;

        public IfcRelAssigns() {}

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
			p21File.Write(")");
		}

    }
}
