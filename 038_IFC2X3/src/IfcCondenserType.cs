/*
 * Writes a condenser type as a Part 21 entity with ten positional attributes: nine inherited ones
 * written inline, then PredefinedType. Readers assign Part 21 values by position, so the block
 * order decides which attribute each slot holds. Each slot writes $ when null, * when derived, or
 * its value or reference. Commas separate the slots, and a closing parenthesis follows the last
 * one.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcCondenserType  : IfcEnergyConversionDeviceType
 {
	[ImmediateAttribute]
	public IfcCondenserTypeEnum PredefinedType;

	public IfcCondenserType() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcCondenserType
		//PredefinedType---IfcCondenserTypeEnum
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
		// OwnerHistory is written as a #EIN reference because it is an entity. All other non-list
		// slots use their own writers.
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
		
	 // The two lists are passed to the list writer as they are, and their empty form is decided
	 // there.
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
		
	// PredefinedType is appended after ElementType, making it the tenth slot. A derived value
	// writes *, so a fully derived type reads IFCCONDENSERTYPE(*,*,*,*,*,<list>,<list>,*,*,*).
	if(PredefinedType==null){
		p21File.Write("$");
	}else if (PredefinedType.IsDerived){
		p21File.Write("*");
	}else{
		 PredefinedType.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcCondenserType.WriteToP21
 
} // End of IfcCondenserType
} // End of namespace IFC2X3
