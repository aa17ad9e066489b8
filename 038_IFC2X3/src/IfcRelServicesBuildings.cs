/*
 * Writes a system-serves-buildings relationship as one Part 21 record: the four inherited
 * attributes, the serving system as a # reference, then the list of served spatial elements.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// This entity indicates that a particular system serves one or more buildings (or building partitions), for example the heating system for a building.  
/// </summary> 
public class IfcRelServicesBuildings : IfcRelConnects {
	[ImmediateAttribute()]
	public IfcSystem RelatingSystem;

	[ImmediateAttribute()]
	public List<IfcSpatialStructureElement> RelatedBuildings;

	public IfcRelServicesBuildings() : base() { }
	/// <summary>
	/// Each piece goes straight to the stream as it is produced, so an exception partway through
	/// leaves a partial record behind.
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
	    if(RelatingSystem == null) {
	        p21File.Write("$");
	    } else if (RelatingSystem.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatingSystem.EIN);
	    }
	    p21File.Write(",");
	    // The list is written last and gets no null or derived check, so it must be assigned
	    // before writing.
	    RelatedBuildings.WriteToP21(p21File);
	    // For example, system #8 with the rest unset gives IFCRELSERVICESBUILDINGS($,$,$,$,#8,
	    // followed by the list form and the closing parenthesis.
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
