/*
 * Writes a classification reference as a Part 21 entity: the three attributes inherited from
 * IfcExternalReference come first, in that class's order, then ReferencedSource. The inherited
 * fields are written inline instead of through base.WriteToP21, because that method would also
 * emit its own type name and closing parenthesis.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcClassificationReference  : IfcExternalReference
 {
	[ImmediateAttribute]
	public IfcClassification ReferencedSource;

	public IfcClassificationReference() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcClassificationReference
		//ReferencedSource---IfcClassification
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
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
	p21File.Write(",");
		
	if(ReferencedSource==null){
		p21File.Write("$");
	}else if (ReferencedSource.IsDerived){
		p21File.Write("*");
	}else{
		// ReferencedSource is an entity, so it appears as a #EIN reference, while the first three
		// are written as values.
		p21File.Write("#" + ReferencedSource.EIN);
	}
	p21File.Write(")");
	} // End of IfcClassificationReference.WriteToP21
 
} // End of IfcClassificationReference
} // End of namespace IFC2X3
