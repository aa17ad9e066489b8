namespace IFC2X3
{
using System;
using System.IO;
using System.Linq;
using EbInstanceModel;

/// <summary>
/// <para>
/// IfcDistributionElement: An element that is part of a distribution system used  
/// to convey power, provide access to, and/or regulate the flow of air, water,  
/// materials, sound, or information.
/// </para>
/// <para>
/// Definition from IAI: Distribution elements facilitate the distribution of a 
/// medium (such as electrical energy, water, air...). E.g. wall, air terminal, 
/// pump, fan,...This abstract entity comprises all types of building element 
/// distribution, and is analogous to separable mechanical equipment, that is 
/// built-in to the structure of a building.
/// </para>
/// </summary>
public class IfcDistributionElement : IfcElement
{
	/// <summary>
	/// The fields start null, so a fresh instance writes IFCDISTRIBUTIONELEMENT($,$,$,$,$,$,$,$).
	/// </summary>
	public IfcDistributionElement()
	{
	}

	/// <summary>
	/// The subclasses shown override this whole method and repeat every slot instead of calling it.
	/// A change to the slots here has to be made in each of them as well.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		// The runtime type supplies the keyword, so the name written always matches the actual
		// class.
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
		// OwnerHistory, ObjectPlacement and Representation are written as "#" references. The
		// other five attributes use their own writers.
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
} // End of IfcDistributionElement
} // End of namespace
