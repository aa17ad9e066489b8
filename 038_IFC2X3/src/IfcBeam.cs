/*
 * Serializes a beam as one entity record of a Part 21 (STEP) exchange file: the upper-cased
 * runtime type name, then eight inherited attributes in fixed order, comma-separated inside
 * parentheses. Each attribute is written as "$" when null, "*" when marked derived, and otherwise
 * as its own text or as "#" plus the referenced instance's EIN.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBeam : IfcBuildingElement {
	    public IfcBeam() {
	    }
		/// <summary>
		/// A reader matches values by position, so reordering these lines changes their meaning.
		/// OwnerHistory, ObjectPlacement and Representation are written as references; for example,
		/// an OwnerHistory with EIN 5 gives "#5".
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.GlobalId == null) p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
			p21File.Write(",");
			if (this.OwnerHistory == null) p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.OwnerHistory.EIN);
			p21File.Write(",");
			if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
			p21File.Write(",");
			if (this.Description == null) p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ObjectType == null) p21File.Write("$"); else if (this.ObjectType.IsDerived) p21File.Write("*"); else this.ObjectType.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ObjectPlacement == null) p21File.Write("$"); else if (this.ObjectPlacement.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.ObjectPlacement.EIN);
			p21File.Write(",");
			if (this.Representation == null) p21File.Write("$"); else if (this.Representation.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.Representation.EIN);
			p21File.Write(",");
			if (this.Tag == null) p21File.Write("$"); else if (this.Tag.IsDerived) p21File.Write("*"); else this.Tag.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
