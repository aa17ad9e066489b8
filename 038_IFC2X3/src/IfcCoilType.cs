/*
 * Writes a coil type as a Part 21 entity with ten attributes: nine inherited ones written inline,
 * then PredefinedType. Part 21 attributes are matched by position, so reordering these blocks
 * changes what a reader sees in each slot. Each block writes $ for null, * for derived, or the
 * value itself, and every block except the last is followed by a comma.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcCoilType  : IfcEnergyConversionDeviceType
 {
	[ImmediateAttribute]
	public IfcCoilTypeEnum PredefinedType;

	public IfcCoilType() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcCoilType
		//PredefinedType---IfcCoilTypeEnum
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
		// OwnerHistory is the only attribute here written as a #EIN instance reference. Every
		// other non-list field uses its own writer.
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
		
	 // Both lists go straight to the list writer, which decides how empty or unset lists appear.
	 // The commas around them are written here either way.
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
		
	// PredefinedType carries IsDerived like the other attributes, so an unset value writes $ in
	// the tenth slot. With only OwnerHistory (EIN 3) set outside the lists, the output reads
	// IFCCOILTYPE($,#3,$,$,$,<list>,<list>,$,$,$).
	if(PredefinedType==null){
		p21File.Write("$");
	}else if (PredefinedType.IsDerived){
		p21File.Write("*");
	}else{
		 PredefinedType.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcCoilType.WriteToP21
 
} // End of IfcCoilType
} // End of namespace IFC2X3
