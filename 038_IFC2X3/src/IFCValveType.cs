/*
 * Writes a valve type as a STEP Physical File record holding ten attributes in positional order,
 * from GlobalId through PredefinedType. Null attributes become "$" and derived ones "*".
 * OwnerHistory is written as "#" plus its EIN, the two lists delegate to their own WriteToP21, and
 * the remaining attributes write themselves inline after a P21Base cast.
 */
using EbInstanceModel;
using System.IO;
using System;
namespace IFC2X3
{
    public class IfcValveType : IfcFlowControllerType
	{
		[ImmediateAttribute]
		public IfcValveTypeEnum PredefinedType;
		public IfcValveType()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
			// The method writes neither an instance label nor a terminator; output begins at
			// "IFCVALVETYPE(".
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if(GlobalId == null)
				p21File.Write("$");
			else if(GlobalId.IsDerived)
				p21File.Write("*");
			else
				((P21Base)GlobalId).WriteToP21(p21File);
			p21File.Write(",");
			// For example, an OwnerHistory with EIN 6 is written as "#6".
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
			if(ApplicableOccurrence == null)
				p21File.Write("$");
			else if(ApplicableOccurrence.IsDerived)
				p21File.Write("*");
			else
				((P21Base)ApplicableOccurrence).WriteToP21(p21File);
			p21File.Write(",");
			// There is no null or derived branch for the two lists in this method.
			HasPropertySets.WriteToP21(p21File);
			p21File.Write(",");
			RepresentationMaps.WriteToP21(p21File);
			p21File.Write(",");
			if(Tag == null)
				p21File.Write("$");
			else if(Tag.IsDerived)
				p21File.Write("*");
			else
				((P21Base)Tag).WriteToP21(p21File);
			p21File.Write(",");
			if(ElementType == null)
				p21File.Write("$");
			else if(ElementType.IsDerived)
				p21File.Write("*");
			else
				((P21Base)ElementType).WriteToP21(p21File);
			p21File.Write(",");
			// PredefinedType is the tenth and last attribute, written before the closing
			// parenthesis.
			if(PredefinedType == null)
				p21File.Write("$");
			else if(PredefinedType.IsDerived)
				p21File.Write("*");
			else
				((P21Base)PredefinedType).WriteToP21(p21File);
			p21File.Write(")");
		}
	}	
}
