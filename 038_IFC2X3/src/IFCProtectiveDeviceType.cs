/*
 * Writes a protective device type as a STEP Physical File record with ten comma-separated
 * attributes. The first nine come from the type hierarchy and the last is PredefinedType. Readers
 * identify each attribute by position, so the write order is fixed. Null attributes give "$" and
 * derived ones "*". OwnerHistory is a "#"+EIN reference, the lists use their own writers, and the
 * other attributes are written inline.
 */
using EbInstanceModel;
using System.IO;
using System;
namespace IFC2X3
{
    public class IfcProtectiveDeviceType : IfcFlowControllerType
	{
		[ImmediateAttribute]
		public IfcProtectiveDeviceTypeEnum PredefinedType;
		public IfcProtectiveDeviceType()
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
			// Only OwnerHistory is written as a reference; with EIN 2 the output is "#2".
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
			// The lists are passed straight to their own WriteToP21, so any "$" or empty-list
			// output comes from that writer.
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
			// PredefinedType is a reference-typed enum wrapper, so it can be compared with null
			// and written through its P21Base cast.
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
