/*
 * Writes a distribution control element as one STEP Part 21 instance: the runtime type name in
 * upper case, then nine positional attributes in parentheses, separated by commas. A null
 * attribute is written as $ and a derived one as *. Otherwise an entity attribute is written as
 * #EIN and a value attribute writes itself through its own WriteToP21.
 */
namespace IFC2X3
{
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

/// <summary>
/// <para>
/// An IfcDistributionControlElement is an abstract superclass for any device to 
/// control or trigger a distribution system.
/// </para>
/// </summary>
public class IfcDistributionControlElement : IfcDistributionElement
{
	/// <summary>
	/// ControlElementId fills the ninth and last slot, after the inherited Tag.
	/// </summary>
	[ImmediateAttribute] 
	public IfcIdentifier ControlElementId;
	/// <summary>
	/// AssignedToFlowElement is an inverse link and has no slot in the written record.
	/// </summary>
	[InverseAttribute] 
	public List<IfcRelFlowControlElements> AssignedToFlowElement;

	public IfcDistributionControlElement()
	{
	}

	public override void WriteToP21(StreamWriter p21File)
	{
		// GetType() returns the runtime class, so a subclass that does not override this method is
		// written under its own upper-cased name.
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
			// OwnerHistory, ObjectPlacement and Representation are written as a reference such as
			// #12, built from the target's EIN, and are never inlined.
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
		if (this.ControlElementId == null)
			p21File.Write("$"); 
		else
		{
			if (this.ControlElementId.IsDerived)
				p21File.Write("*");
			else
				this.ControlElementId.WriteToP21(p21File);
		}
		// With every attribute null the output is
		// IFCDISTRIBUTIONCONTROLELEMENT($,$,$,$,$,$,$,$,$), and nothing is written after the
		// closing parenthesis.
		p21File.Write(")");
	}
} // End of IfcDistributionControlElement
} // End of namespace
