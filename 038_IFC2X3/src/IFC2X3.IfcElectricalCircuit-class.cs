/*
 * Writes an electrical circuit as a STEP Part 21 record with five positional attributes: GlobalId,
 * OwnerHistory, Name, Description and ObjectType.
 */
using System;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
public class IfcElectricalCircuit : IfcSystem
{
	public IfcElectricalCircuit() {}
	/// <summary>
	/// Produces the same text that IfcSystem's writer would for the same object, since both take
	/// the name from the runtime type. The inverse ServicesBuildings list is not written by either.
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

		p21File.Write(")");
	}
}
}
