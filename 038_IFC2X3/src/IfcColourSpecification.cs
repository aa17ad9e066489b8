using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	/// <summary>
	/// Colour supertype with only a Name.
	/// </summary>
	public class IfcColourSpecification   :  P21Instance 
 {
	[ImmediateAttribute]
	public IfcLabel Name;

	public IfcColourSpecification() {}
	/// <summary>
	/// Subtypes write Name first, so it must stay the first field.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcColourSpecification
		//Name---IfcLabel
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	if(Name==null){
		p21File.Write("$");
	}else if (Name.IsDerived){
		p21File.Write("*");
	}else{
		 Name.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcColourSpecification.WriteToP21
 
} // End of IfcColourSpecification
} // End of namespace IFC2X3
