/*
 * Writes energy property sets as STEP Part 21 records with six positional attributes. The four
 * base property set attributes come first, followed by EnergySequence and
 * UserDefinedEnergySequence. IfcElectricalBaseProperties repeats these six blocks in its own
 * writer instead of calling this one.
 */
using System;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
public class IfcEnergyProperties : IfcPropertySetDefinition
{
	/// <summary>
	/// These two fields fill positions five and six, after Description.
	/// </summary>
	[ImmediateAttribute]
	public IfcEnergySequenceEnum EnergySequence;
	[ImmediateAttribute]
	public IfcLabel UserDefinedEnergySequence;
	public IfcEnergyProperties() {}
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
		

		if( EnergySequence == null ) { p21File.Write("$"); }
		else if( EnergySequence.IsDerived ) { p21File.Write("*"); }
		else { EnergySequence.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( UserDefinedEnergySequence == null ) { p21File.Write("$"); }
		else if( UserDefinedEnergySequence.IsDerived ) { p21File.Write("*"); }
		else { UserDefinedEnergySequence.WriteToP21(p21File); }

		// With every attribute null, the output is IFCENERGYPROPERTIES($,$,$,$,$,$).
		p21File.Write(")");
	}
}
}
