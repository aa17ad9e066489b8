/*
 * Writes a projection relationship as one Part 21 record: the four inherited attributes, followed
 * by the host element and the added feature element, both as # references.
 */
using System;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// This element defines the relationship between an element and the feature element which forms a projection (recess or protrusion) of that element.  
/// </summary> 
public class IfcRelProjectsElement : IfcRelConnects {
	[ImmediateAttribute()]
	public IfcElement RelatingElement;

	[ImmediateAttribute()]
	public IfcFeatureElementAddition RelatedFeatureElement;

	public IfcRelProjectsElement() : base() { }
	/// <summary>
	/// Positions are fixed: a null attribute still takes its slot as $, and every comma is written,
	/// so the record always holds six fields.
	/// </summary>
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
	        // OwnerHistory is an entity reference, so only its EIN is written, not its content.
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
	    if(RelatingElement == null) {
	        p21File.Write("$");
	    } else if (RelatingElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatingElement.EIN);
	    }
	    p21File.Write(",");
	    if(RelatedFeatureElement == null) {
	        p21File.Write("$");
	    } else if (RelatedFeatureElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatedFeatureElement.EIN);
	    }
	    // For example, GlobalId and Name derived, OwnerHistory #3, Description null, host #10 and
	    // feature #11 give IFCRELPROJECTSELEMENT(*,#3,*,$,#10,#11).
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
