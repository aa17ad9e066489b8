/*
 * Writes a filter type as one STEP Physical File record with ten attributes in fixed positional
 * order. The first nine are inherited and the last is this class's PredefinedType. Unset
 * attributes become "$" and derived ones "*". OwnerHistory is written as a "#"+EIN reference. The
 * two lists use their own WriteToP21, and every other attribute writes itself inline through its
 * P21Base cast.
 */
using EbInstanceModel;
using System.IO;
using System;
namespace IFC2X3
{
    public class IfcFilterType : IfcFlowTreatmentDeviceType
	{
		[ImmediateAttribute]
		public IfcFilterTypeEnum PredefinedType;
		public IfcFilterType()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
			// The record begins with the class name in upper case, such as "IFCFILTERTYPE(", so
			// renaming the class changes the output.
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if(GlobalId == null)
				p21File.Write("$");
			else if(GlobalId.IsDerived)
				p21File.Write("*");
			else
				((P21Base)GlobalId).WriteToP21(p21File);
			p21File.Write(",");
			// OwnerHistory is the only entity reference here, so an EIN of 3 gives "#3".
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
			// The two lists have no null or derived check here and are handed straight to their
			// own writer.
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
			// PredefinedType is a reference-typed enum wrapper, which is why it can be compared
			// with null.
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
