/*
 * Writes a notation facet as a Part 21 entity with one label attribute. The label gives $ when
 * unset, * when derived, and otherwise its own serialized value. For example, a facet with no
 * value writes IFCCLASSIFICATIONNOTATIONFACET($).
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcClassificationNotationFacet   :  P21Instance 
 {
	[ImmediateAttribute]
	public IfcLabel NotationValue;

	public IfcClassificationNotationFacet() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcClassificationNotationFacet
		//NotationValue---IfcLabel
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	if(NotationValue==null){
		p21File.Write("$");
	}else if (NotationValue.IsDerived){
		p21File.Write("*");
	}else{
		 NotationValue.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcClassificationNotationFacet.WriteToP21
 
} // End of IfcClassificationNotationFacet
} // End of namespace IFC2X3
