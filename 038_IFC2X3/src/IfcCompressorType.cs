/*
 * Writes a compressor type as a Part 21 entity with ten attributes. The first nine repeat the
 * serializer of IfcFlowMovingDeviceType field for field, in the same order, and PredefinedType is
 * appended last. The base method is not called, because it would also write its own type name and
 * closing parenthesis. Any change to the parent's attribute order therefore has to be made here as
 * well.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcCompressorType  : IfcFlowMovingDeviceType
 {
	[ImmediateAttribute]
	public IfcCompressorTypeEnum PredefinedType;

	public IfcCompressorType() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcCompressorType
		//PredefinedType---IfcCompressorTypeEnum
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	if(GlobalId==null){
		p21File.Write("$");
	}else if (GlobalId.IsDerived){
		p21File.Write("*");
	}else{
		 GlobalId.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(OwnerHistory==null){
		p21File.Write("$");
	}else if (OwnerHistory.IsDerived){
		p21File.Write("*");
	}else{
		// OwnerHistory is the one inherited entity link, so it is written as a #EIN reference
		// rather than through a writer.
		p21File.Write("#" + OwnerHistory.EIN);
	}
	p21File.Write(",");
		
	if(Name==null){
		p21File.Write("$");
	}else if (Name.IsDerived){
		p21File.Write("*");
	}else{
		 Name.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(Description==null){
		p21File.Write("$");
	}else if (Description.IsDerived){
		p21File.Write("*");
	}else{
		 Description.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(ApplicableOccurrence==null){
		p21File.Write("$");
	}else if (ApplicableOccurrence.IsDerived){
		p21File.Write("*");
	}else{
		 ApplicableOccurrence.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	 // Both lists are handed to the list writer unchanged, and it decides how empty or unset lists
	 // are shown.
	 HasPropertySets.WriteToP21(p21File);
	p21File.Write(",");
		
	 RepresentationMaps.WriteToP21(p21File);
	p21File.Write(",");
		
	if(Tag==null){
		p21File.Write("$");
	}else if (Tag.IsDerived){
		p21File.Write("*");
	}else{
		 Tag.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(ElementType==null){
		p21File.Write("$");
	}else if (ElementType.IsDerived){
		p21File.Write("*");
	}else{
		 ElementType.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	// The tenth slot follows the same null-or-derived rule. With OwnerHistory at EIN 7 and
	// everything else null outside the lists, the output is
	// IFCCOMPRESSORTYPE($,#7,$,$,$,<list>,<list>,$,$,$).
	if(PredefinedType==null){
		p21File.Write("$");
	}else if (PredefinedType.IsDerived){
		p21File.Write("*");
	}else{
		 PredefinedType.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcCompressorType.WriteToP21
 
} // End of IfcCompressorType
} // End of namespace IFC2X3
