using System;
using EbInstanceModel;

namespace IFC2X3 {
/// <summary>  
/// This entity holds the relationship between requesting space programs. For example, this can be used to specify which pairs of spaces require that they be close to each other. In the context of the entity IfcRelInteractionRequirements, one space program is the RelatedSpaceProgram, the one requesting the interaction, and the other is the RelatingSpaceProgram.
///  </summary> 
public class IfcRelInteractionRequirements : IfcRelConnects {
	[ImmediateAttribute()]
	public IfcCountMeasure DailyInteraction;

	[ImmediateAttribute()]
	public IfcNormalisedRatioMeasure ImportanceRating;

	[ImmediateAttribute()]
	public IfcSpatialStructureElement LocationOfInteraction;

	[ImmediateAttribute()]
	public IfcSpaceProgram RelatedSpaceProgram;

	[ImmediateAttribute()]
	public IfcSpaceProgram RelatingSpaceProgram;

	public IfcRelInteractionRequirements() : base() { }
	/// <summary>
	/// Writes nine attributes: the four inherited ones, two measures, then three entity references.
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
	    // Measures such as DailyInteraction are written by value through P21Base, not as "#"
	    // references.
	    if(DailyInteraction == null) {
	        p21File.Write("$");
	    } else if (DailyInteraction.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)DailyInteraction).WriteToP21(p21File);
	    }
	    p21File.Write(",");
	    // ImportanceRating is a normalised ratio measure. Whatever it holds is written as is, and
	    // no range is checked here.
	    if(ImportanceRating == null) {
	        p21File.Write("$");
	    } else if (ImportanceRating.IsDerived) {
	        p21File.Write("*");
	    } else {
	        ((P21Base)ImportanceRating).WriteToP21(p21File);
	    }
	    p21File.Write(",");
	    // From here on the attributes are entity references written as "#" plus EIN.
	    if(LocationOfInteraction == null) {
	        p21File.Write("$");
	    } else if (LocationOfInteraction.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + LocationOfInteraction.EIN);
	    }
	    p21File.Write(",");
	    // Related comes before Relating here, the reverse of the field declaration order, so the
	    // write order is not taken from the declarations.
	    if(RelatedSpaceProgram == null) {
	        p21File.Write("$");
	    } else if (RelatedSpaceProgram.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatedSpaceProgram.EIN);
	    }
	    p21File.Write(",");
	    if(RelatingSpaceProgram == null) {
	        p21File.Write("$");
	    } else if (RelatingSpaceProgram.IsDerived) {
	        p21File.Write("*");
	    } else {
	        p21File.Write("#" + RelatingSpaceProgram.EIN);
	    }
	    p21File.Write(")");
	}
}
} // end namespace IFC2X3
