using System;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// The IfcRelFillsElement defines the topological relationship between an IfcOpeningElement that corresponds the opening that provides the cut-back into the hosting element (based on an IfcRelVoidsElement) and the filling element that fills the opening (which is one of IfcDoor, IfcWindow, or IfcShadingDevice). 
///  </summary> 
public class IfcRelFillsElement : IfcRelConnects {
	[ImmediateAttribute()]
	public IfcOpeningElement RelatingOpeningElement;

	[ImmediateAttribute()]
	public IfcElement RelatedBuildingElement;

	public IfcRelFillsElement() : base() { }
	/// <summary>
	/// Writes this relation as one exchange-file record, such as IFCRELFILLSELEMENT(...).
	/// Attributes go out in a fixed positional order, so inserting, dropping or reordering a write
	/// shifts every later value into the wrong slot.
	/// </summary>
	public override void WriteToP21(System.IO.StreamWriter p21File) {
	    // The record keyword is the runtime class name in upper case, so a subclass writes its own
	    // name rather than this one.
	    p21File.Write(this.GetType().Name.ToUpper() + "(");
	    // An unset attribute is written as "$" and a derived one as "*". Any other value writes
	    // itself.
	    if(GlobalId == null) {
	        p21File.Write("$");
	    } else if (GlobalId.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)GlobalId).WriteToP21(p21File);
	    }
	    // Each comma separates two attributes. There is exactly one fewer comma than there are
	    // attributes, and no trailing comma before ")".
	    p21File.Write(",");
	    if(OwnerHistory == null) {
	        p21File.Write("$");
	    } else if (OwnerHistory.IsDerived) {
	        p21File.Write("*");
	    } else {
	        // Another entity is written by reference as "#" plus its EIN, for example "#42", never
	        // inline. The EIN must match the number that entity's own record is written under.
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
	    // The opening comes before the filling element, matching the attribute order of the
	    // record.
	    if(RelatingOpeningElement == null) {
	        p21File.Write("$");
	    } else if (RelatingOpeningElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatingOpeningElement.EIN);
	    }
	    p21File.Write(",");
	    if(RelatedBuildingElement == null) {
	        p21File.Write("$");
	    } else if (RelatedBuildingElement.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatedBuildingElement.EIN);
	    }
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
