/*
 * Links one whole object to a list of part objects and writes them as fields five and six of a
 * Part 21 record, after the four IfcRelationship attributes. IfcRelAggregates writes the same
 * layout.
 */
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {

    public class IfcRelDecomposes: IfcRelationship {
		/// <summary>
		/// The single whole is written in field five as # plus its EIN, or as $ when null.
		/// </summary>
		[Immediate]public IfcObjectDefinition RelatingObject;
		[Immediate]public List<IfcObjectDefinition> RelatedObjects;

        public IfcRelDecomposes() {}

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
			if (RelatingObject == null) p21File.Write("$"); else if (RelatingObject.IsDerived) p21File.Write("*"); else p21File.Write("#" + RelatingObject.EIN);
			p21File.Write(",");
			// Field six is produced entirely by the list writer, with no null or derived case
			// here.
			RelatedObjects.WriteToP21(p21File);
			p21File.Write(")");
		}

    }
}
