/*
 * Writes an RGB colour as a Part 21 entity: Name, inherited from IfcColourSpecification, first,
 * then Red, Green and Blue. Calling the parent's writer would close the parenthesis after Name, so
 * that field is repeated inline here.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcColourRgb  : IfcColourSpecification
 {
	[ImmediateAttribute]
	public IfcNormalisedRatioMeasure Red;
	[ImmediateAttribute]
	public IfcNormalisedRatioMeasure Green;
	[ImmediateAttribute]
	public IfcNormalisedRatioMeasure Blue;

	public IfcColourRgb() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcColourRgb
		//Red---IfcNormalisedRatioMeasure
		//Green---IfcNormalisedRatioMeasure
		//Blue---IfcNormalisedRatioMeasure
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	if(Name==null){
		p21File.Write("$");
	}else if (Name.IsDerived){
		p21File.Write("*");
	}else{
		 Name.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	// The three channels are independent: any one can be $, * or a value. With Name null and Blue
	// derived, the output is IFCCOLOURRGB($,<red>,<green>,*).
	if(Red==null){
		p21File.Write("$");
	}else if (Red.IsDerived){
		p21File.Write("*");
	}else{
		 Red.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(Green==null){
		p21File.Write("$");
	}else if (Green.IsDerived){
		p21File.Write("*");
	}else{
		 Green.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(Blue==null){
		p21File.Write("$");
	}else if (Blue.IsDerived){
		p21File.Write("*");
	}else{
		 Blue.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcColourRgb.WriteToP21
 
} // End of IfcColourRgb
} // End of namespace IFC2X3
