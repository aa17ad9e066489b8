/*
 * Serializes a classification item as one Part 21 entity: the upper-cased runtime type name, then
 * Notation, ItemOf and Title in that order inside parentheses. Notation and ItemOf are entity
 * links, written as #EIN instance references. Title is written by its own serializer. The two
 * inverse lists stay in memory only and add nothing to the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcClassificationItem   :  P21Instance 
 {
	[ImmediateAttribute]
	public IfcClassificationNotationFacet Notation;
	[ImmediateAttribute]
	public IfcClassification ItemOf;
	[ImmediateAttribute]
	public IfcLabel Title;
	[InverseAttribute]
	public List<IfcClassificationItemRelationship> IsClassifiedItemIn;
	[InverseAttribute]
	public List<IfcClassificationItemRelationship> IsClassifyingItemIn;

	public IfcClassificationItem() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcClassificationItem
		//Notation---IfcClassificationNotationFacet
		//ItemOf---IfcClassification
		//Title---IfcLabel
		//IsClassifiedItemIn---IfcClassificationItemRelationship
		//IsClassifyingItemIn---IfcClassificationItemRelationship
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	// Each attribute takes one of three forms: null gives $, a derived value gives *, anything
	// else gives the reference or value. With Notation at EIN 5, ItemOf null and Title derived,
	// the output is IFCCLASSIFICATIONITEM(#5,$,*).
	if(Notation==null){
		p21File.Write("$");
	}else if (Notation.IsDerived){
		p21File.Write("*");
	}else{
		p21File.Write("#" + Notation.EIN);
	}
	p21File.Write(",");
		
	if(ItemOf==null){
		p21File.Write("$");
	}else if (ItemOf.IsDerived){
		p21File.Write("*");
	}else{
		p21File.Write("#" + ItemOf.EIN);
	}
	p21File.Write(",");
		
	if(Title==null){
		p21File.Write("$");
	}else if (Title.IsDerived){
		p21File.Write("*");
	}else{
		 Title.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcClassificationItem.WriteToP21
 
} // End of IfcClassificationItem
} // End of namespace IFC2X3
