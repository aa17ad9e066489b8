using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// The IfcRelConnectsWithRealizingElements specifies the physical connection of elements, with the connecting elements realizing the physical connection between two elements. This subtype of IfcRelConnectsElements adds to its supertype the list of elements which realize (i.e., add the necessary physical material to) the connection, and an optional connection type. For example it is used to describe weld beads, or bolts joining structural members.
/// </summary> 
public class IfcRelConnectsWithRealizingElements : IfcRelConnectsElements {
	[ImmediateAttribute()]
	public List<IfcElement> RealizingElements;

	[ImmediateAttribute()]
	public IfcLabel ConnectionType;

	public IfcRelConnectsWithRealizingElements() : base() { }
	/// <summary>
	/// Writes the five supertype attributes, then the realizing elements list, then the connection
	/// type label.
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
	    if(ConnectionGeometry == null) {
	        p21File.Write("$");
	    } else if (ConnectionGeometry.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + ConnectionGeometry.EIN);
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
	    if(RelatedElement == null) {
	        p21File.Write("$");
	    } else if (RelatedElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatedElement.EIN);
	    }
	    p21File.Write(",");
	    // No null branch: RealizingElements must hold a list, even an empty one, before writing.
	    RealizingElements.WriteToP21(p21File);
	    p21File.Write(",");
	    // ConnectionType is a label and may be null, in which case it writes "$".
	    if(ConnectionType == null) {
	        p21File.Write("$");
	    } else if (ConnectionType.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)ConnectionType).WriteToP21(p21File);
	    }
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
