namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// An IfcFlowController in an abstract superclass for flow regulating devices inserted into flows of a DistributionSystem.
/// </para>
/// <para>
/// Definition from IAI: This is a general class of devices that control aspects aa a distribution network.
///  This includes air terminals, air terminal boxes, valves, electrical outlets,
///  etc.
/// </para>
/// </summary>
public class IfcFlowController : IfcDistributionFlowElement
{
	/// <summary>
	/// The fields start null, so a fresh instance writes IFCFLOWCONTROLLER($,$,$,$,$,$,$,$).
	/// </summary>
	public IfcFlowController()
	{
	}

	/// <summary>
	/// Adds no attributes of its own. It writes the eight inherited slots in order, and the keyword
	/// comes from the runtime type.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
		// Every slot is "$" when null, "*" when derived, and the value otherwise.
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
			if (this.ObjectPlacement.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.ObjectPlacement.EIN); // entity
		}
		p21File.Write(",");
		// Representation is a reference, so it is written as "#" and its EIN.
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
} // End of IfcFlowController
} // End of namespace
