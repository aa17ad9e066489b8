/*
 * Writes an entity that declares no fields of its own as a nine-field Part 21 record. The record
 * holds only the attributes inherited through IfcReinforcingElement, ending with SteelGrade.
 */
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcTendonAnchor: IfcReinforcingElement {

        public IfcTendonAnchor() {}

        /// <summary>
        /// With every attribute null this writes IFCTENDONANCHOR($,$,$,$,$,$,$,$,$): nine $ and
        /// eight commas. OwnerHistory, ObjectPlacement and Representation come out as # plus the
        /// target's EIN; the others write themselves.
        /// </summary>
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
			if (ObjectType == null) p21File.Write("$"); else if (ObjectType.IsDerived) p21File.Write("*"); else ObjectType.WriteToP21(p21File);
			p21File.Write(",");
			if (ObjectPlacement == null) p21File.Write("$"); else if (ObjectPlacement.IsDerived) p21File.Write("*"); else p21File.Write("#" + ObjectPlacement.EIN);
			p21File.Write(",");
			if (Representation == null) p21File.Write("$"); else if (Representation.IsDerived) p21File.Write("*"); else p21File.Write("#" + Representation.EIN);
			p21File.Write(",");
			if (Tag == null) p21File.Write("$"); else if (Tag.IsDerived) p21File.Write("*"); else Tag.WriteToP21(p21File);
			p21File.Write(",");
			if (SteelGrade == null) p21File.Write("$"); else if (SteelGrade.IsDerived) p21File.Write("*"); else SteelGrade.WriteToP21(p21File);
			// SteelGrade is the last field, so the parenthesis closes right after it.
			p21File.Write(")");
		}

    }
}
