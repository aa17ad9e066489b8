namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// An IfcDistributionChamberElement is a receptacle contained within a distribution network for holding a medium or hosting a distribution port.
/// </para>
/// <para>
/// Definition from IAI: A Distribution Chamber is a housing that may contain flow controlling, flow changing, and energy storage elements.
///  Examples include access covers, fan boxes, manholes, meter pits etc. Also 
/// used to host distribution ports.
/// </para>
/// </summary>
public class IfcDistributionChamberElement : IfcDistributionFlowElement
{
	public IfcDistributionChamberElement()
	{
	}

	/// <summary>
	/// Writes only the NAME(...) part of the record. No instance number, terminating semicolon or
	/// line break is written here. The eight attributes are positional, from GlobalId to Tag, so
	/// their order must not change.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		// The keyword comes from the runtime type, so renaming the class changes the keyword
		// written to the file.
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
		// An unset attribute is written as "$" and a derived one as "*", as the exchange format
		// expects.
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
			// A referenced entity is written as "#" plus its EIN, so that number must be assigned
			// before writing.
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
} // End of IfcDistributionChamberElement
} // End of namespace
