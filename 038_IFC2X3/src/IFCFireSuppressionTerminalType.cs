/*
 * Writes a fire suppression terminal type as one STEP Physical File record. Its ten
 * comma-separated attributes run from GlobalId through PredefinedType, and their order must not
 * change because position identifies each attribute. For each attribute, null gives "$" and
 * derived gives "*". Otherwise OwnerHistory appears as "#" plus its EIN, the two lists use their
 * own writers, and the other values are written inline.
 */
using EbInstanceModel;
using System.IO;
using System;
namespace IFC2X3
{
    public class IfcFireSuppressionTerminalType : IfcFlowTerminalType
	{
		[ImmediateAttribute]
		public IfcFireSuppressionTerminalTypeEnum PredefinedType;
		public IfcFireSuppressionTerminalType()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
			// The tag comes from the runtime type, so a subclass would write its own upper-cased
			// name, not "IFCFIRESUPPRESSIONTERMINALTYPE".
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if(GlobalId == null)
				p21File.Write("$");
			else if(GlobalId.IsDerived)
				p21File.Write("*");
			else
				((P21Base)GlobalId).WriteToP21(p21File);
			p21File.Write(",");
			// For example, an OwnerHistory with EIN 4 is written as "#4".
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
			// HasPropertySets and RepresentationMaps go through their own WriteToP21, with no "$"
			// or "*" fallback in this method.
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
			// PredefinedType is the final, tenth attribute, and the closing parenthesis follows
			// directly.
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
