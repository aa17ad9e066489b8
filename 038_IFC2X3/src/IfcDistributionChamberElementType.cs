namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// The type object IfcDistributionChamberElementType identifies predefined common 
/// property set definitions for the inherited IfcDistributionChamberElement 
/// objects.
/// </para>
/// <para>
/// Definition from IAI: In analogy to its related element occurrence, the 
/// IfcDistributionChamberElement defines physical characteristics that are 
/// common to the elements of the same type, but not dependent on inverse
///  relationships to other elements.
/// </para>
/// </summary>
public class IfcDistributionChamberElementType : IfcDistributionFlowElementType
{
	/// <summary>
	/// Written as the tenth and final slot, after the inherited ElementType.
	/// </summary>
	[ImmediateAttribute] 
	public IfcDistributionChamberElementTypeEnum PredefinedType;

	public IfcDistributionChamberElementType()
	{
	}

	/// <summary>
	/// A type record has ten slots: GlobalId, OwnerHistory, Name, Description,
	/// ApplicableOccurrence, HasPropertySets, RepresentationMaps, Tag, ElementType and
	/// PredefinedType. Tag comes after the two lists, not after Description as in element records.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
		if (this.GlobalId == null)
			p21File.Write("$"); 
		else
		{
			if (this.GlobalId.IsDerived)
				p21File.Write("*");
			else
				this.GlobalId.WriteToP21(p21File);
		}
		p21File.Write(",");
		if (this.OwnerHistory == null)
			p21File.Write("$"); 
		else
		{
			if (this.OwnerHistory.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.OwnerHistory.EIN); // entity
		}
		p21File.Write(",");
		if (this.Name == null)
			p21File.Write("$"); 
		else
		{
			if (this.Name.IsDerived)
				p21File.Write("*");
			else
				this.Name.WriteToP21(p21File);
		}
		p21File.Write(",");
		if (this.Description == null)
			p21File.Write("$"); 
		else
		{
			if (this.Description.IsDerived)
				p21File.Write("*");
			else
				this.Description.WriteToP21(p21File);
		}
		p21File.Write(",");
		if (this.ApplicableOccurrence == null)
			p21File.Write("$"); 
		else
		{
			if (this.ApplicableOccurrence.IsDerived)
				p21File.Write("*");
			else
				this.ApplicableOccurrence.WriteToP21(p21File);
		}
		p21File.Write(",");
		// These two lists are written with no "$" or "*" branch here, so the list writer alone
		// decides what fills each slot.
		this.HasPropertySets.WriteToP21(p21File);
		p21File.Write(",");
		this.RepresentationMaps.WriteToP21(p21File);
		p21File.Write(",");
		if (this.Tag == null)
			p21File.Write("$"); 
		else
		{
			if (this.Tag.IsDerived)
				p21File.Write("*");
			else
				this.Tag.WriteToP21(p21File);
		}
		p21File.Write(",");
		if (this.ElementType == null)
			p21File.Write("$"); 
		else
		{
			if (this.ElementType.IsDerived)
				p21File.Write("*");
			else
				this.ElementType.WriteToP21(p21File);
		}
		p21File.Write(",");
		// Follows the same "$" (unset) and "*" (derived) rule as the other attributes.
		if (this.PredefinedType == null)
			p21File.Write("$"); 
		else
		{
			if (this.PredefinedType.IsDerived)
				p21File.Write("*");
			else
				this.PredefinedType.WriteToP21(p21File);
		}
		p21File.Write(")");
	}
} // End of IfcDistributionChamberElementType
} // End of namespace
