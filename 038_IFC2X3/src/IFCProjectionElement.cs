/*
 * Writes a projection element as one STEP Physical File record. The class adds no field of its
 * own, so the record holds only the eight inherited attributes, from GlobalId through Tag, in
 * positional order. Each attribute becomes "$" when null or "*" when derived. Otherwise
 * OwnerHistory, ObjectPlacement and Representation appear as "#" plus their EIN, and the other
 * attributes write themselves inline.
 */
using EbInstanceModel;
using System.IO;
using System;
namespace IFC2X3
{
    public class IfcProjectionElement : IfcFeatureElementAddition
	{
		public IfcProjectionElement()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
			// The runtime type name is upper-cased, giving "IFCPROJECTIONELEMENT(" for this class.
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if(GlobalId == null)
				p21File.Write("$");
			else if(GlobalId.IsDerived)
				p21File.Write("*");
			else
				((P21Base)GlobalId).WriteToP21(p21File);
			p21File.Write(",");
			if(OwnerHistory == null)
				p21File.Write("$");
			else if(OwnerHistory.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + OwnerHistory.EIN);
			p21File.Write(",");
			if(Name == null)
				p21File.Write("$");
			else if(Name.IsDerived)
				p21File.Write("*");
			else
				((P21Base)Name).WriteToP21(p21File);
			p21File.Write(",");
			if(Description == null)
				p21File.Write("$");
			else if(Description.IsDerived)
				p21File.Write("*");
			else
				((P21Base)Description).WriteToP21(p21File);
			p21File.Write(",");
			if(ObjectType == null)
				p21File.Write("$");
			else if(ObjectType.IsDerived)
				p21File.Write("*");
			else
				((P21Base)ObjectType).WriteToP21(p21File);
			p21File.Write(",");
			if(ObjectPlacement == null)
				p21File.Write("$");
			else if(ObjectPlacement.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + ObjectPlacement.EIN);
			p21File.Write(",");
			// For example, a Representation with EIN 9 is written as "#9".
			if(Representation == null)
				p21File.Write("$");
			else if(Representation.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + Representation.EIN);
			p21File.Write(",");
			if(Tag == null)
				p21File.Write("$");
			else if(Tag.IsDerived)
				p21File.Write("*");
			else
				((P21Base)Tag).WriteToP21(p21File);
			p21File.Write(")");
		}
	}	
}
