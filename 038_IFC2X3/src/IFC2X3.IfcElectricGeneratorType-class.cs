using System;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
/// <summary>
/// Subtype of IfcEnergyConversionDeviceType that adds only PredefinedType, which is written as the
/// last field of its entity line.
/// </summary>
public class IfcElectricGeneratorType : IfcEnergyConversionDeviceType
{
	/// <summary>
	/// IfcElectricGeneratorType can optionally be provided to further subdivide the general concept of an electric generator. Directly supported instances include multi-phase AC generators, single-phase AC generators and DC generators.  
	/// </summary>
	[ImmediateAttribute]
	public IfcElectricGeneratorTypeEnum PredefinedType;
	public IfcElectricGeneratorType() {}
	/// <summary>
	/// Writes one entity as NAME(field,...) with fields in declaration order from the root
	/// supertype down; a reader matches fields by position, so reordering or dropping a field
	/// shifts every later one.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		// The entity keyword is the runtime type name upper-cased, so a subclass is written under
		// its own name.
		p21File.Write(GetType().Name.ToUpper());
		p21File.Write("(");

		if( GlobalId == null ) { p21File.Write("$"); }
		else if( GlobalId.IsDerived ) { p21File.Write("*"); }
		else { GlobalId.WriteToP21(p21File); }

		p21File.Write(",");
		

		// OwnerHistory is a separate entity, so only its "#" instance number is written, and that
		// number must already be assigned.
		if( OwnerHistory == null ) { p21File.Write("$"); }
		else if( OwnerHistory.IsDerived ) { p21File.Write("*"); }
		else { p21File.Write("#"+OwnerHistory.EIN); }

		p21File.Write(",");
		

		if( Name == null ) { p21File.Write("$"); }
		else if( Name.IsDerived ) { p21File.Write("*"); }
		else { Name.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( Description == null ) { p21File.Write("$"); }
		else if( Description.IsDerived ) { p21File.Write("*"); }
		else { Description.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( ApplicableOccurrence == null ) { p21File.Write("$"); }
		else if( ApplicableOccurrence.IsDerived ) { p21File.Write("*"); }
		else { ApplicableOccurrence.WriteToP21(p21File); }

		p21File.Write(",");
		// HasPropertySets and RepresentationMaps are not null-checked. The list writer writes a
		// null list as "$".
		HasPropertySets.WriteToP21(p21File);
		p21File.Write(",");
		RepresentationMaps.WriteToP21(p21File);
		p21File.Write(",");
		

		if( Tag == null ) { p21File.Write("$"); }
		else if( Tag.IsDerived ) { p21File.Write("*"); }
		else { Tag.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( ElementType == null ) { p21File.Write("$"); }
		else if( ElementType.IsDerived ) { p21File.Write("*"); }
		else { ElementType.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( PredefinedType == null ) { p21File.Write("$"); }
		else if( PredefinedType.IsDerived ) { p21File.Write("*"); }
		else { PredefinedType.WriteToP21(p21File); }

		p21File.Write(")");
	}
}
}
