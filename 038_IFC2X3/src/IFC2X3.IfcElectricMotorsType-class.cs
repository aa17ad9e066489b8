/*
 * Writes an electric motor type as one STEP Part 21 entity record. The record starts with the
 * upper-cased runtime type name, followed by ten comma-separated attributes in fixed positional
 * order, with the inherited ones first and PredefinedType last. Each single-valued attribute
 * prints as "$" when null, as "*" when marked derived, and otherwise as its own text.
 */
using System;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
public class IfcElectricMotorType : IfcEnergyConversionDeviceType
{
	[ImmediateAttribute]
	public IfcElectricMotorTypeEnum PredefinedType;
	public IfcElectricMotorType() {}
	/// <summary>
	/// Writes only the text from the type name through the closing parenthesis, so any instance
	/// number before it and terminator after it must come from the caller. With every single-valued
	/// attribute null, the output is
	/// IFCELECTRICMOTORTYPE($,$,$,$,$,&lt;sets&gt;,&lt;maps&gt;,$,$,$).
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		p21File.Write(GetType().Name.ToUpper());
		p21File.Write("(");

		if( GlobalId == null ) { p21File.Write("$"); }
		else if( GlobalId.IsDerived ) { p21File.Write("*"); }
		else { GlobalId.WriteToP21(p21File); }

		p21File.Write(",");
		

		// OwnerHistory refers to another record, so it prints as "#" followed by its EIN rather
		// than as inline text.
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
		// HasPropertySets and RepresentationMaps skip the "$"/"*" tests applied to every other
		// attribute here and are handed straight to their own WriteToP21.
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
