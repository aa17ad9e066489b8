/*
 * Writes a flow-moving device type as a Part 21 entity with nine inherited attributes and none of
 * its own. GlobalId, Name, Description, ApplicableOccurrence, Tag and ElementType use their own
 * writers. OwnerHistory is a #EIN reference, and the two lists go to the list writer.
 * IfcCompressorType repeats these nine blocks in the same order before adding its own field, so
 * both must change together.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcFlowMovingDeviceType  : IfcDistributionFlowElementType
 {


	public IfcFlowMovingDeviceType() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcFlowMovingDeviceType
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
		// For example, OwnerHistory at EIN 4 with Tag derived and other scalars null gives
		// IFCFLOWMOVINGDEVICETYPE($,#4,$,$,$,<list>,<list>,*,$).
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
	p21File.Write(")");
	} // End of IfcFlowMovingDeviceType.WriteToP21
 
} // End of IfcFlowMovingDeviceType
} // End of namespace IFC2X3
