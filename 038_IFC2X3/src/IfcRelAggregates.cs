/*
 * Serialises an aggregation relationship as a Part 21 record of six positional attributes. The
 * body writes the same fields in the same order as IfcRelDecomposes.WriteToP21.
 */
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcRelAggregates: IfcRelDecomposes {

        public IfcRelAggregates() {}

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
			// The related-objects list has no $ or * branch; its own WriteToP21 produces the whole
			// sixth field.
			RelatedObjects.WriteToP21(p21File);
			p21File.Write(")");
		}

    }
}
