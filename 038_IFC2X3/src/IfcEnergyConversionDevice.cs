namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// An IfcEnergyConversionDevice is a distribution flow element that is dependent 
/// between an incoming flow and an outgoing flow in order to transform energy.
/// </para>
/// <para>
/// Definition from IAI: A converting device is a element that is within a distribution network 
/// to convert a media from one form to an other form.
/// </para>
/// </summary>
public class IfcEnergyConversionDevice : IfcDistributionFlowElement
{
	/// <summary>
	/// The fields start null, so a fresh instance writes
	/// IFCENERGYCONVERSIONDEVICE($,$,$,$,$,$,$,$).
	/// </summary>
	public IfcEnergyConversionDevice()
	{
	}

	/// <summary>
	/// Adds no attributes and writes the same eight positional slots as IfcDistributionFlowElement.
	/// Only the keyword differs.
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
		// A reference is written as "#" plus the EIN, which must be set before writing.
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
		if (this.ObjectType == null)
			p21File.Write("$"); 
		else
		{
			if (this.ObjectType.IsDerived)
				p21File.Write("*");
			else
				this.ObjectType.WriteToP21(p21File);
		}
		p21File.Write(",");
		if (this.ObjectPlacement == null)
			p21File.Write("$"); 
		else
		{
			if (this.ObjectPlacement.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.ObjectPlacement.EIN); // entity
		}
		p21File.Write(",");
		if (this.Representation == null)
			p21File.Write("$"); 
		else
		{
			if (this.Representation.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.Representation.EIN); // entity
		}
		p21File.Write(",");
		// Tag is the last slot, so it is followed by ")" rather than a comma.
		if (this.Tag == null)
			p21File.Write("$"); 
		else
		{
			if (this.Tag.IsDerived)
				p21File.Write("*");
			else
				this.Tag.WriteToP21(p21File);
		}
		p21File.Write(")");
	}
} // End of IfcEnergyConversionDevice
} // End of namespace
