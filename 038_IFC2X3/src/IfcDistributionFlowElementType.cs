namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// The type object IfcDistributionFlowElementType serves to group properties, 
/// and document performance, which is common to all (those IfcDistributionFlowElement 
/// objects) occurrences which are grouped by this type. Note that the relating 
/// (type) object may in some cases of pure representation data (like plane, or 
/// profile) carry material representation data that needs to be valid for all related 
/// occurrences.
/// </para>
/// <para>
/// Definition from IAI: The element type is a super type of all element types which
///  are part of the &quot;distribution flow element&quot; domain. This 
/// domain factors all product types that conduct a flow process.
/// </para>
/// </summary>
public class IfcDistributionFlowElementType : IfcDistributionElementType
{
	/// <summary>
	/// The fields start null, apart from the two lists, which have no null branch in WriteToP21.
	/// </summary>
	public IfcDistributionFlowElementType()
	{
	}

	/// <summary>
	/// Writes nine positional slots, ending with ElementType. Subclasses such as
	/// IfcDistributionChamberElementType repeat all nine and then add their own slot rather than
	/// calling this method.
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
		// Both lists go straight to their own writer, with no "$" or "*" choice made here.
		this.HasPropertySets.WriteToP21(p21File);
		p21File.Write(",");
		this.RepresentationMaps.WriteToP21(p21File);
		p21File.Write(",");
		// In type records, Tag follows the lists, so placing it earlier would shift ElementType.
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
		p21File.Write(")");
	}
} // End of IfcDistributionFlowElementType
} // End of namespace
