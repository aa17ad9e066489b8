/*
 * Serializes a building element as a Part 21 record of eight inherited attributes in fixed order.
 * GlobalId, Name, Description, ObjectType and Tag are written by value. OwnerHistory,
 * ObjectPlacement and Representation are other instances and appear as "#" plus their EIN. Any
 * null value becomes "$" and any derived one "*".
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBuildingElement : IfcElement {
	    public IfcBuildingElement() {
	    }
		/// <summary>
		/// The record opens with the runtime type name, so a building element with every attribute
		/// null is written as "IFCBUILDINGELEMENT($,$,$,$,$,$,$,$)", one "$" per position.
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
