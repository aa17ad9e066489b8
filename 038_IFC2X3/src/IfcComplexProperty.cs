/*
 * Writes a complex property as a Part 21 entity: Name and Description, inherited from IfcProperty,
 * then UsageName, then the HasProperties list. The parent's writer is not reused, because it
 * writes its own header and closes the parenthesis after Description.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcComplexProperty  : IfcProperty
 {
	[ImmediateAttribute]
	public IfcIdentifier UsageName;
	[ImmediateAttribute]
	public List<IfcProperty> HasProperties;

	public IfcComplexProperty() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcComplexProperty
		//UsageName---IfcIdentifier
		//HasProperties---IfcProperty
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
		
	if(Description==null){
		p21File.Write("$");
	}else if (Description.IsDerived){
		p21File.Write("*");
	}else{
		 Description.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(UsageName==null){
		p21File.Write("$");
	}else if (UsageName.IsDerived){
		p21File.Write("*");
	}else{
		 UsageName.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	 // The nested property list is the last attribute, so the closing parenthesis follows it with
	 // no comma. Its form comes from the list writer.
	 HasProperties.WriteToP21(p21File);
	p21File.Write(")");
	} // End of IfcComplexProperty.WriteToP21
 
} // End of IfcComplexProperty
} // End of namespace IFC2X3
