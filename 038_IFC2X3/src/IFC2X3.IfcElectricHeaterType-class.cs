using System;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
/// <summary>
/// Heater type under IfcFlowTerminalType; its line has the same ten fields as the other type
/// classes, ending with PredefinedType.
/// </summary>
public class IfcElectricHeaterType : IfcFlowTerminalType
{
	/// <summary>
	/// Identifies the predefined type of electric heater element.
  ///         USERDEFINED:      User-defined type of electric heater element.
  ///         NOTDEFINED:       Undefined type of electric heater element.
  /// 
  ///   EMPTY values
  ///   PTCHEATER : Basic PTC heater element without adjustable temperature setting nor "sleep" function
  ///   ELECTRICHEATINGWIRES :   Electric heating wires embedded into floors or ceilings
  /// 
	/// </summary>
	[ImmediateAttribute]
	public IfcElectricHeaterTypeEnum PredefinedType;
	public IfcElectricHeaterType() {}
	/// <summary>
	/// Each field becomes "$" when null, "*" when flagged derived, or its own text otherwise, with
	/// commas between fields and no comma after the last.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		p21File.Write(GetType().Name.ToUpper());
		p21File.Write("(");

		if( GlobalId == null ) { p21File.Write("$"); }
		else if( GlobalId.IsDerived ) { p21File.Write("*"); }
		else { GlobalId.WriteToP21(p21File); }

		p21File.Write(",");
		

		// The reference is written as "#" plus EIN, so the owner history must be numbered before
		// this line is produced.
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
		// These two collections are written without a null check and must be set, even when empty,
		// before writing.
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
