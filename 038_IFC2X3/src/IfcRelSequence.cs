/*
 * Writes a sequence relationship between two processes as one Part 21 record. It holds the four
 * inherited attributes, the relating and related processes as # references, then the time lag and
 * sequence type as values written by their own WriteToP21.
 */
using System;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// The IfcRelSequence defines a sequence relationship between two processes. The sequence relationship may have several sequence types associated and a time lag information. The sequence type may be FINISH_FINISH, FINISH_START, START_FINISH, or START_START.
/// </summary> 
public class IfcRelSequence : IfcRelConnects {
	[ImmediateAttribute()]
	public IfcProcess RelatingProcess;

	[ImmediateAttribute()]
	public IfcProcess RelatedProcess;

	[ImmediateAttribute()]
	public IfcTimeMeasure TimeLag;

	[ImmediateAttribute()]
	public IfcSequenceEnum SequenceType;

	public IfcRelSequence() : base() { }
	/// <summary>
	/// Each of the eight attributes goes through the same three-way choice in order: null, then
	/// derived, then set. The derived flag is therefore read only when the value exists.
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
	    // Relating is written before Related, and readers take attributes by position, so swapping
	    // these two blocks changes which process fills which slot.
	    if(RelatingProcess == null) {
	        p21File.Write("$");
	    } else if (RelatingProcess.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatingProcess.EIN);
	    }
	    p21File.Write(",");
	    if(RelatedProcess == null) {
	        p21File.Write("$");
	    } else if (RelatedProcess.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatedProcess.EIN);
	    }
	    p21File.Write(",");
	    // TimeLag and SequenceType are values, not references, so they are cast to P21Base and
	    // written inline instead of as # plus an EIN.
	    if(TimeLag == null) {
	        p21File.Write("$");
	    } else if (TimeLag.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)TimeLag).WriteToP21(p21File);
	    }
	    p21File.Write(",");
	    if(SequenceType == null) {
	        p21File.Write("$");
	    } else if (SequenceType.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)SequenceType).WriteToP21(p21File);
	    }
	    // For example, processes #20 and #21 with everything else null give
	    // IFCRELSEQUENCE($,$,$,$,#20,#21,$,$).
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
