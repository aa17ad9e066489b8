/*
 * Writes a property as a Part 21 entity with two attributes, Name and Description, each as $, * or
 * its value. The three inverse lists record relationships from other instances, and they are not
 * part of the output. IfcComplexProperty writes these same two attributes first, so their order
 * here must match theirs there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcProperty   :  P21Instance 
 {
	[ImmediateAttribute]
	public IfcIdentifier Name;
	[ImmediateAttribute]
	public IfcText Description;
	[InverseAttribute]
	public List<IfcPropertyDependencyRelationship> PropertyForDependance;
	[InverseAttribute]
	public List<IfcPropertyDependencyRelationship> PropertyDependsOn;
	[InverseAttribute]
	public List<IfcComplexProperty> PartOfComplex;

	public IfcProperty() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcProperty
		//Name---IfcIdentifier
		//Description---IfcText
		//PropertyForDependance---IfcPropertyDependencyRelationship
		//PropertyDependsOn---IfcPropertyDependencyRelationship
		//PartOfComplex---IfcComplexProperty
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	// Example: Name set and Description null give IFCPROPERTY(<name>,$).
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
	p21File.Write(")");
	} // End of IfcProperty.WriteToP21
 
} // End of IfcProperty
} // End of namespace IFC2X3
