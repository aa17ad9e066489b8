namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// An IfcFlowInstrumentType is a defined type of a sensor or an actuator that are 
/// inserted into flows of a DistributionSystem.
/// </para>
/// <para>
/// Definition from IAI: An instrument is an element to measure or actuate a value.
/// </para>
/// </summary>
public class IfcFlowInstrumentType : IfcDistributionControlElementType
{
	/// <summary>
	/// Written as the tenth and last slot, after ElementType.
	/// </summary>
	[ImmediateAttribute] 
	public IfcFlowInstrumentTypeEnum PredefinedType;

	public IfcFlowInstrumentType()
	{
	}

	/// <summary>
	/// Uses the same ten-slot order as other type records. For example, a record ends with
	/// ElementType followed by PredefinedType, and Tag comes after the two lists.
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
		// These lists are written unconditionally, with no "$" or "*" branch, so whatever their
		// writer emits fills the slot.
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
		// An unset PredefinedType is written as "$" and a derived one as "*".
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
} // End of IfcFlowInstrumentType
} // End of namespace
