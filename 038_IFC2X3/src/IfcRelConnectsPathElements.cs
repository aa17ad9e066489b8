/*
 * Serializes a path-connection relationship as one STEP Part 21 instance record. The record is the
 * uppercase runtime type name followed by every attribute in a fixed positional order inside
 * parentheses, separated by commas. The inherited attributes come first, then the two priority
 * lists, then the two connection types. Each single-valued attribute is written as $ when null, as
 * * when flagged derived, as # plus the EIN for an entity reference, or by its own WriteToP21 for
 * a value.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
///  The relationship between two elements under consideration of their relative priorities. 
/// NOTE: One does not need to provide the precise figures of the priorities, it is only necessary that the relative priority order is the same e.g.  
/// (2, 4, 5, 7, 100)
/// is the same as being  
/// (1, 2, 3, 5, 6)
/// </summary> 
public class IfcRelConnectsPathElements : IfcRelConnectsElements {
	[ImmediateAttribute()]
	public List<INTEGER> RelatingPriorities;

	[ImmediateAttribute()]
	public List<INTEGER> RelatedPriorities;

	/// <summary>
	/// The connection types are declared Related before Relating, the reverse of the priority
	/// lists, and the writer keeps that order, so each one lands in the slot a reader expects by
	/// position.
	/// </summary>
	[ImmediateAttribute()]
	public IfcConnectionTypeEnum RelatedConnectionType;

	[ImmediateAttribute()]
	public IfcConnectionTypeEnum RelatingConnectionType;

	public IfcRelConnectsPathElements() : base() { }
	public override void WriteToP21(System.IO.StreamWriter p21File) {
	    // GetType() returns the runtime type, so the name written is the instance's own class,
	    // here IFCRELCONNECTSPATHELEMENTS(.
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
	        // A reference writes only # plus the target's EIN, not its content, so the target must
	        // appear as its own record elsewhere in the file.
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
	    // Neither priority list is checked for null or derivation, so both must be assigned before
	    // writing; each list writes its own list form.
	    RelatingPriorities.WriteToP21(p21File);
	    p21File.Write(",");
	    RelatedPriorities.WriteToP21(p21File);
	    p21File.Write(",");
	    // The enum attributes are objects here, so they can be null ($) or derived (*) like any
	    // other attribute.
	    if(RelatedConnectionType == null) {
	        p21File.Write("$");
	    } else if (RelatedConnectionType.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)RelatedConnectionType).WriteToP21(p21File);
	    }
	    p21File.Write(",");
	    if(RelatingConnectionType == null) {
	        p21File.Write("$");
	    } else if (RelatingConnectionType.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)RelatingConnectionType).WriteToP21(p21File);
	    }
	    // For example, with only the element EINs 7 and 9 set and both lists empty, the output
	    // begins IFCRELCONNECTSPATHELEMENTS($,$,$,$,$,#7,#9, and ends with ,$,$). No semicolon or
	    // newline is written after the parenthesis.
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
