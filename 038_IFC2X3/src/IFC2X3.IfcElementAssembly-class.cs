/*
 * Writes an element assembly as a STEP Part 21 record with ten positional attributes. The first
 * eight are the same element attributes, in the same order, that IfcElectricalElement writes. They
 * are followed by AssemblyPlace and PredefinedType, the two fields declared here.
 */
using System;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
public class IfcElementAssembly : IfcElement
{
	/// <summary>
	/// AssemblyPlace fills position nine and PredefinedType fills position ten, so swapping these
	/// declarations has no effect on the output but swapping their write blocks does.
	/// </summary>
	[ImmediateAttribute]
	public IfcAssemblyPlaceEnum AssemblyPlace;
	[ImmediateAttribute]
	public IfcElementAssemblyTypeEnum PredefinedType;
	public IfcElementAssembly() {}
	/// <summary>
	/// Example: with every attribute null, the output is IFCELEMENTASSEMBLY($,$,$,$,$,$,$,$,$,$),
	/// which has ten positions.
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
		

		// ObjectPlacement and Representation are written as "#" references to their EIN.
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

		// Unlike IfcElectricalElement, a comma follows Tag here because two more attributes come
		// after it.
		p21File.Write(",");
		

		if( AssemblyPlace == null ) { p21File.Write("$"); }
		else if( AssemblyPlace.IsDerived ) { p21File.Write("*"); }
		else { AssemblyPlace.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( PredefinedType == null ) { p21File.Write("$"); }
		else if( PredefinedType.IsDerived ) { p21File.Write("*"); }
		else { PredefinedType.WriteToP21(p21File); }

		p21File.Write(")");
	}
}
}
