/*
 * Writes a generic electrical element as a STEP Part 21 record with eight positional attributes,
 * ending in Tag. OwnerHistory, ObjectPlacement and Representation refer to other records and print
 * as "#" plus their EIN, while the rest print inline. Null values print "$" and values marked
 * derived print "*".
 */
using System;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
/// <summary>
/// An IfcElectricalElement is a generic type for all electrical furnishing elements.
/// </summary>
public class IfcElectricalElement : IfcElement
{
	public IfcElectricalElement() {}
	/// <summary>
	/// Example: with every attribute null, the output is IFCELECTRICALELEMENT($,$,$,$,$,$,$,$),
	/// which is eight "$" separated by seven commas.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		p21File.Write(GetType().Name.ToUpper());
		p21File.Write("(");

		if( GlobalId == null ) { p21File.Write("$"); }
		else if( GlobalId.IsDerived ) { p21File.Write("*"); }
		else { GlobalId.WriteToP21(p21File); }

		p21File.Write(",");
		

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
		

		if( ObjectType == null ) { p21File.Write("$"); }
		else if( ObjectType.IsDerived ) { p21File.Write("*"); }
		else { ObjectType.WriteToP21(p21File); }

		p21File.Write(",");
		

		// The placement and the representation are references, so only their EIN is written here
		// and never their contents.
		if( ObjectPlacement == null ) { p21File.Write("$"); }
		else if( ObjectPlacement.IsDerived ) { p21File.Write("*"); }
		else { p21File.Write("#"+ObjectPlacement.EIN); }

		p21File.Write(",");
		

		if( Representation == null ) { p21File.Write("$"); }
		else if( Representation.IsDerived ) { p21File.Write("*"); }
		else { p21File.Write("#"+Representation.EIN); }

		p21File.Write(",");
		

		if( Tag == null ) { p21File.Write("$"); }
		else if( Tag.IsDerived ) { p21File.Write("*"); }
		else { Tag.WriteToP21(p21File); }

		// Tag is the last position, so no comma comes before the closing parenthesis.
		p21File.Write(")");
	}
}
}
