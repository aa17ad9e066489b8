/*
 * Writes a classification notation as a Part 21 entity whose only attribute is the facet list. The
 * list's own writer emits that list between the parentheses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcClassificationNotation   :  P21Instance 
 {
	[ImmediateAttribute]
	public List<IfcClassificationNotationFacet> NotationFacets;

	public IfcClassificationNotation() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcClassificationNotation
		//NotationFacets---IfcClassificationNotationFacet
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
		 // No comma follows, because the list is the only attribute.
		 NotationFacets.WriteToP21(p21File);
	p21File.Write(")");
	} // End of IfcClassificationNotation.WriteToP21
 
} // End of IfcClassificationNotation
} // End of namespace IFC2X3
