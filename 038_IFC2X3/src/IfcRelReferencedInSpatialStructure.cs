/*
 * Writes a reference-in-spatial-structure relationship as one Part 21 record: the four inherited
 * attributes, then the list of referenced products, then the referencing spatial structure as a #
 * reference.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// The IfcRelReferencedInSpatialStructure assigns products to spatial structure elements, that are declared not to be part of it's original nesting structure.
/// </summary> 
public class IfcRelReferencedInSpatialStructure : IfcRelConnects {
	[ImmediateAttribute()]
	public List<IfcProduct> RelatedElements;

	[ImmediateAttribute()]
	public IfcSpatialStructureElement RelatingStructure;

	public IfcRelReferencedInSpatialStructure() : base() { }
	public override void WriteToP21(System.IO.StreamWriter p21File) {
	    p21File.Write(this.GetType().Name.ToUpper() + "(");
	    if(GlobalId == null) {
	        p21File.Write("$");
	    } else if (GlobalId.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)GlobalId).WriteToP21(p21File);
	    }
	    p21File.Write(",");
	    if(OwnerHistory == null) {
	        p21File.Write("$");
	    } else if (OwnerHistory.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + OwnerHistory.EIN);
	    }
	    p21File.Write(",");
	    if(Name == null) {
	        p21File.Write("$");
	    } else if (Name.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)Name).WriteToP21(p21File);
	    }
	    p21File.Write(",");
	    if(Description == null) {
	        p21File.Write("$");
	    } else if (Description.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)Description).WriteToP21(p21File);
	    }
	    p21File.Write(",");
	    // Unlike the single-valued attributes, the product list is checked neither for null nor
	    // for derivation, so it must be assigned, even if empty, before this call.
	    RelatedElements.WriteToP21(p21File);
	    p21File.Write(",");
	    if(RelatingStructure == null) {
	        p21File.Write("$");
	    } else if (RelatingStructure.IsDerived) {
	        p21File.Write("*");
	    } else {
	        // Only the EIN is written, so the structure's own record is written separately, and
	        // the two numbers must agree.
	        p21File.Write("#" + RelatingStructure.EIN);
	    }
	    // With RelatingStructure null, the record ends with the list form followed by ,$).
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
