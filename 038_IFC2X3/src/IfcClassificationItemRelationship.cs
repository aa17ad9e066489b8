/*
 * Writes an item relationship as a Part 21 entity with two attributes. The first is a #EIN
 * reference to the relating item, or $ or * as usual. The second is the related-items list,
 * written by the list's own serializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcClassificationItemRelationship   :  P21Instance 
 {
	[ImmediateAttribute]
	public IfcClassificationItem RelatingItem;
	[ImmediateAttribute]
	public List<IfcClassificationItem> RelatedItems;

	public IfcClassificationItemRelationship() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcClassificationItemRelationship
		//RelatingItem---IfcClassificationItem
		//RelatedItems---IfcClassificationItem
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	if(RelatingItem==null){
		p21File.Write("$");
	}else if (RelatingItem.IsDerived){
		p21File.Write("*");
	}else{
		p21File.Write("#" + RelatingItem.EIN);
	}
	p21File.Write(",");
		
	 // The list goes straight to its writer, so how an empty or unset list appears is decided
	 // there.
	 RelatedItems.WriteToP21(p21File);
	p21File.Write(")");
	} // End of IfcClassificationItemRelationship.WriteToP21
 
} // End of IfcClassificationItemRelationship
} // End of namespace IFC2X3
