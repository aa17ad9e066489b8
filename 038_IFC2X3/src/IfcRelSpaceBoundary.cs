using System;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// The IfcRelSpaceBoundary specifies the topological relationship between:
///                                       
///  <ul>
///            <li>the enclosing element, i.e. a wall, slab, column, and furniture, </li> 
///             <li>and the space, that is related through the other space boundaries. </li> 
///           </ul> 
///          The relationship is defined such that an element may bound (be related to)  one or more spaces, and a space (may) be fully enclosed by a set of space boundaries.  
/// </summary> 
public class IfcRelSpaceBoundary : IfcRelConnects {
	[ImmediateAttribute()]
	public IfcSpace RelatingSpace;

	[ImmediateAttribute()]
	public IfcElement RelatedBuildingElement;

	[ImmediateAttribute()]
	public IfcConnectionGeometry ConnectionGeometry;

	[ImmediateAttribute()]
	public IfcPhysicalOrVirtualEnum PhysicalOrVirtualBoundary;

	[ImmediateAttribute()]
	public IfcInternalOrExternalEnum InternalOrExternalBoundary;

	public IfcRelSpaceBoundary() : base() { }
	/// <summary>
	/// Writes nine attributes: four inherited, three entity references, then two enumerations.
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
	    // The space comes first and the bounding element second, so each record pairs one space
	    // with one element.
	    if(RelatingSpace == null) {
	        p21File.Write("$");
	    } else if (RelatingSpace.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatingSpace.EIN);
	    }
	    p21File.Write(",");
	    if(RelatedBuildingElement == null) {
	        p21File.Write("$");
	    } else if (RelatedBuildingElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatedBuildingElement.EIN);
	    }
	    p21File.Write(",");
	    // ConnectionGeometry is an entity and is written as a "#" reference, not inline.
	    if(ConnectionGeometry == null) {
	        p21File.Write("$");
	    } else if (ConnectionGeometry.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + ConnectionGeometry.EIN);
	    }
	    p21File.Write(",");
	    // Both boundary kinds are enumeration objects. A null one writes "$" and any other value
	    // writes itself.
	    if(PhysicalOrVirtualBoundary == null) {
	        p21File.Write("$");
	    } else if (PhysicalOrVirtualBoundary.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)PhysicalOrVirtualBoundary).WriteToP21(p21File);
	    }
	    p21File.Write(",");
	    if(InternalOrExternalBoundary == null) {
	        p21File.Write("$");
	    } else if (InternalOrExternalBoundary.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)InternalOrExternalBoundary).WriteToP21(p21File);
	    }
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
