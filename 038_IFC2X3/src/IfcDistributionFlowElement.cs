namespace IFC2X3
{
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// IfcDistributionFlowElement: This abstract entity comprises all types of
///  distribution flow elements, and is analogous to separable mechanical
///  equipment, that are contained within a distribution network that may transport, 
/// regulate, store or convert media conveyed by the distribution network.
/// </para>
/// <para>
/// Definition from IAI: This is the fundamental concept of a system that represents 
/// the capability to move a substance from one point or device to
///  another.The DistributionSystem does not necessarily have an  explicit physical
///  object structure.The SpatialDistributionSystem does.
/// </para>
/// </summary>
public class IfcDistributionFlowElement : IfcDistributionElement
{
	/// <summary>
	/// This is an inverse attribute, so WriteToP21 never writes it and the record has no slot for
	/// it. The link is carried by the IfcRelFlowControlElements instances.
	/// </summary>
	[InverseAttribute] 
	public List<IfcRelFlowControlElements> HasControlElements;

	/// <summary>
	/// The reference fields start null, so a fresh instance writes
	/// IFCDISTRIBUTIONFLOWELEMENT($,$,$,$,$,$,$,$).
	/// </summary>
	public IfcDistributionFlowElement()
	{
	}

	/// <summary>
	/// Has the same eight slots as the parent, each separated by a comma. Dropping or moving one
	/// shifts every later field to the wrong position.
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
			// The placement is a reference, so it is written as "#" and the EIN, not inline.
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
} // End of IfcDistributionFlowElement
} // End of namespace
