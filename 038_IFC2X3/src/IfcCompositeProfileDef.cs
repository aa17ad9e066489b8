/*
 * Writes a composite profile as a Part 21 entity: the inherited ProfileType and ProfileName first,
 * then the Profiles list, then Label. Each scalar slot writes $ for null, * for derived, or its
 * value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcCompositeProfileDef  : IfcProfileDef
 {
	[ImmediateAttribute]
	public List<IfcProfileDef> Profiles;
	[ImmediateAttribute]
	public IfcLabel Label;

	public IfcCompositeProfileDef() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcCompositeProfileDef
		//Profiles---IfcProfileDef
		//Label---IfcLabel
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	if(ProfileType==null){
		p21File.Write("$");
	}else if (ProfileType.IsDerived){
		p21File.Write("*");
	}else{
		 ProfileType.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(ProfileName==null){
		p21File.Write("$");
	}else if (ProfileName.IsDerived){
		p21File.Write("*");
	}else{
		 ProfileName.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	 // The child profiles go to the list writer as one attribute. Commas are written on both
	 // sides, because Label still follows.
	 Profiles.WriteToP21(p21File);
	p21File.Write(",");
		
	if(Label==null){
		p21File.Write("$");
	}else if (Label.IsDerived){
		p21File.Write("*");
	}else{
		 Label.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcCompositeProfileDef.WriteToP21
 
} // End of IfcCompositeProfileDef
} // End of namespace IFC2X3
