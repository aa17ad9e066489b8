/*
 * Writes a sensor type object as a STEP Part 21 instance with ten positional attributes, ending
 * with PredefinedType. A null attribute becomes $ and a derived one *. OwnerHistory becomes an
 * #EIN reference, and each other value writes itself through its own WriteToP21.
 */
namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// An IfcSensorType is a particular type of sensors that are inserted into flows of a DistributionSystem.
/// </para>
/// <para>
/// Definition from IAI: This is a type of sensor.
/// </para>
/// </summary>
public class IfcSensorType : IfcDistributionControlElementType
{
	/// <summary>
	/// PredefinedType fills the tenth and final slot of the written record.
	/// </summary>
	[ImmediateAttribute] 
	public IfcSensorTypeEnum PredefinedType;

	public IfcSensorType()
	{
	}

	public override void WriteToP21(StreamWriter p21File)
	{
		// The runtime type name in upper case gives the keyword IFCSENSORTYPE.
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
		// HasPropertySets and RepresentationMaps have no $ or * branch, and their own WriteToP21
		// writes the whole slot. If either is null, this call throws a NullReferenceException.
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
		if (this.PredefinedType == null)
			p21File.Write("$"); 
		else
		{
			if (this.PredefinedType.IsDerived)
				p21File.Write("*");
			else
				this.PredefinedType.WriteToP21(p21File);
		}
		// Nothing follows the closing parenthesis, so no separator is written between one instance
		// and the next.
		p21File.Write(")");
	}
} // End of IfcSensorType
} // End of namespace
