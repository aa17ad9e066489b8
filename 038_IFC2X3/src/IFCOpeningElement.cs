/*
 * Writes an opening element as one STEP Physical File record with eight inherited attributes in
 * fixed order: GlobalId, OwnerHistory, Name, Description, ObjectType, ObjectPlacement,
 * Representation and Tag. Null attributes become "$" and derived ones "*". OwnerHistory,
 * ObjectPlacement and Representation are written as "#"+EIN references, while the rest write
 * themselves inline.
 */
using EbInstanceModel;
using System.IO;
using System;
using System.Collections.Generic;
namespace IFC2X3
{
    public class IfcOpeningElement : IfcFeatureElementSubtraction
	{
		/// <summary>
		/// HasFillings is marked InverseAttribute and is never written by WriteToP21, so it does
		/// not count among the record's attributes.
		/// </summary>
		[InverseAttribute]
		public List<IfcRelFillsElement> HasFillings;
		public IfcOpeningElement()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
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
			// ObjectPlacement and Representation are references, so an EIN of 30 gives "#30"
			// rather than the placement's content.
			if(ObjectPlacement == null)
				p21File.Write("$");
			else if(ObjectPlacement.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + ObjectPlacement.EIN);
			p21File.Write(",");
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
			// The record closes right after Tag; nothing of this class's own field is emitted.
			p21File.Write(")");
		}
	}	
}
