using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// This entity indicates that IfcDistributionControlElement objects directly control the flow within an IfcDistributionFlowElement. The control relationship will have the control elements assigned to it and the flow element to which the control elements are applied. 
/// </summary> 
public class IfcRelFlowControlElements : IfcRelConnects {
	[ImmediateAttribute()]
	public List<IfcDistributionControlElement> RelatedControlElements;

	[ImmediateAttribute()]
	public IfcDistributionFlowElement RelatingFlowElement;

	public IfcRelFlowControlElements() : base() { }
	/// <summary>
	/// Same layout as the other relations: the four inherited attributes, then the control elements
	/// list, then the flow element.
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
	    // An empty list still writes its own list form.
	    RelatedControlElements.WriteToP21(p21File);
	    p21File.Write(",");
	    // The flow element follows the list, so the single element comes last here, the reverse of
	    // most sibling relations.
	    if(RelatingFlowElement == null) {
	        p21File.Write("$");
	    } else if (RelatingFlowElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatingFlowElement.EIN);
	    }
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
