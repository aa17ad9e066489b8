namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// The type object IfcDistributionElementType identifies predefined common property 
/// set definitions for the inherited IfcDistributionElement objects.
/// </para>
/// <para>
/// Definition from IAI: The element type is a supertype of all types of building element 
/// types which are part of the &quot;distribution element&quot; domain.  This 
/// domain factors all product types that conduct a distribution process.
/// </para>
/// </summary>
public class IfcDistributionElementType : IfcElementType
{
	/// <summary>
	/// The fields start null except for the two lists, which WriteToP21 writes without a null
	/// branch.
	/// </summary>
	public IfcDistributionElementType()
	{
	}

	/// <summary>
	/// Writes nine slots ending with ElementType. The subclasses shown repeat these slots rather
	/// than calling this method, so changes must be copied to them.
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
		// These lists are written by their own writer, with no "$" or "*" branch here.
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
		p21File.Write(")");
	}
} // End of IfcDistributionElementType
} // End of namespace
