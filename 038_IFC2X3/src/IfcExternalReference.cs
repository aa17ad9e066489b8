/*
 * Writes an external reference as a Part 21 entity with three value attributes: Location,
 * ItemReference and Name. The name comes from GetType() at run time. A subclass that does not
 * override this method would therefore write its own name with only these three attributes.
 * IfcClassificationReference overrides it and repeats them before its own field.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcExternalReference   :  P21Instance 
 {
	[ImmediateAttribute]
	public IfcLabel Location;
	[ImmediateAttribute]
	public IfcIdentifier ItemReference;
	[ImmediateAttribute]
	public IfcLabel Name;

	public IfcExternalReference() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcExternalReference
		//Location---IfcLabel
		//ItemReference---IfcIdentifier
		//Name---IfcLabel
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	// With all three unset, the output is IFCEXTERNALREFERENCE($,$,$).
	if(Location==null){
		p21File.Write("$");
	}else if (Location.IsDerived){
		p21File.Write("*");
	}else{
		 Location.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(ItemReference==null){
		p21File.Write("$");
	}else if (ItemReference.IsDerived){
		p21File.Write("*");
	}else{
		 ItemReference.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(Name==null){
		p21File.Write("$");
	}else if (Name.IsDerived){
		p21File.Write("*");
	}else{
		 Name.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcExternalReference.WriteToP21
 
} // End of IfcExternalReference
} // End of namespace IFC2X3
