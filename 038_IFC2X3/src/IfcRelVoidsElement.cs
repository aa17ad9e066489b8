using System;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// This entity defines the relationship between an element that creates a void in another element and the feature element which forms the cut back. It defines the nesting parent for the IfcFeatureElementSubtraction.  
/// For example it is used to define the relationship between a rectangular void element in a wall or slab and the cut back feature in that hosting element that in turn provides the accessible opening for the introduction of a window and a door.
/// </summary> 
public class IfcRelVoidsElement : IfcRelConnects {
	[ImmediateAttribute()]
	public IfcElement RelatingBuildingElement;

	[ImmediateAttribute()]
	public IfcFeatureElementSubtraction RelatedOpeningElement;

	public IfcRelVoidsElement() : base() { }
	/// <summary>
	/// Writes the host element first and the opening feature second.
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
	    if(RelatingBuildingElement == null) {
	        p21File.Write("$");
	    } else if (RelatingBuildingElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatingBuildingElement.EIN);
	    }
	    p21File.Write(",");
	    // The opening is typed as a subtraction feature. This relation supplies the opening that
	    // an IfcRelFillsElement record later refers to.
	    if(RelatedOpeningElement == null) {
	        p21File.Write("$");
	    } else if (RelatedOpeningElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatedOpeningElement.EIN);
	    }
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
