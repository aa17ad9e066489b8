/*
 * Writes electrical base property sets as STEP Part 21 records with fourteen positional
 * attributes. The first six are inherited from IfcEnergyProperties and the eight electrical values
 * declared here follow them. The method does not call the base writer; it repeats the parent's six
 * blocks itself, so the two attribute lists must be kept in step by hand.
 */
using System;
using EbInstanceModel;
using System.IO;
namespace IFC2X3
{
public class IfcElectricalBaseProperties : IfcEnergyProperties
{
	/// <summary>
	/// The eight fields from here on occupy positions seven to fourteen in declaration order, and
	/// each one prints "$" when null.
	/// </summary>
	[ImmediateAttribute]
	public IfcElectricCurrentEnum ElectricCurrentType;
	[ImmediateAttribute]
	public IfcElectricVoltageMeasure InputVoltage;
	[ImmediateAttribute]
	public IfcFrequencyMeasure InputFrequency;
	[ImmediateAttribute]
	public IfcElectricCurrentMeasure FullLoadCurrent;
	[ImmediateAttribute]
	public IfcElectricCurrentMeasure MinimumCircuitCurrent;
	[ImmediateAttribute]
	public IfcPowerMeasure MaximumPowerInput;
	[ImmediateAttribute]
	public IfcPowerMeasure RatedPowerInput;
	/// <summary>
	/// InputPhase is an INTEGER that goes through the same null, derived and inline checks as the
	/// measures above it.
	/// </summary>
	[ImmediateAttribute]
	public INTEGER InputPhase;
	public IfcElectricalBaseProperties() {}
	/// <summary>
	/// Example: with only InputVoltage set, the output is
	/// IFCELECTRICALBASEPROPERTIES($,$,$,$,$,$,$,&lt;voltage&gt;,$,$,$,$,$,$), which is seven "$"
	/// before the voltage and six after it.
	/// </summary>
	public override void WriteToP21(StreamWriter p21File)
	{
		p21File.Write(GetType().Name.ToUpper());
		p21File.Write("(");

		if( GlobalId == null ) { p21File.Write("$"); }
		else if( GlobalId.IsDerived ) { p21File.Write("*"); }
		else { GlobalId.WriteToP21(p21File); }

		p21File.Write(",");
		

		// OwnerHistory is written as a "#" reference to its EIN, not inline.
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
		

		// These two blocks reproduce the tail of IfcEnergyProperties; if that class gains or
		// reorders an attribute, this copy has to change the same way.
		if( EnergySequence == null ) { p21File.Write("$"); }
		else if( EnergySequence.IsDerived ) { p21File.Write("*"); }
		else { EnergySequence.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( UserDefinedEnergySequence == null ) { p21File.Write("$"); }
		else if( UserDefinedEnergySequence.IsDerived ) { p21File.Write("*"); }
		else { UserDefinedEnergySequence.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( ElectricCurrentType == null ) { p21File.Write("$"); }
		else if( ElectricCurrentType.IsDerived ) { p21File.Write("*"); }
		else { ElectricCurrentType.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( InputVoltage == null ) { p21File.Write("$"); }
		else if( InputVoltage.IsDerived ) { p21File.Write("*"); }
		else { InputVoltage.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( InputFrequency == null ) { p21File.Write("$"); }
		else if( InputFrequency.IsDerived ) { p21File.Write("*"); }
		else { InputFrequency.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( FullLoadCurrent == null ) { p21File.Write("$"); }
		else if( FullLoadCurrent.IsDerived ) { p21File.Write("*"); }
		else { FullLoadCurrent.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( MinimumCircuitCurrent == null ) { p21File.Write("$"); }
		else if( MinimumCircuitCurrent.IsDerived ) { p21File.Write("*"); }
		else { MinimumCircuitCurrent.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( MaximumPowerInput == null ) { p21File.Write("$"); }
		else if( MaximumPowerInput.IsDerived ) { p21File.Write("*"); }
		else { MaximumPowerInput.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( RatedPowerInput == null ) { p21File.Write("$"); }
		else if( RatedPowerInput.IsDerived ) { p21File.Write("*"); }
		else { RatedPowerInput.WriteToP21(p21File); }

		p21File.Write(",");
		

		if( InputPhase == null ) { p21File.Write("$"); }
		else if( InputPhase.IsDerived ) { p21File.Write("*"); }
		else { InputPhase.WriteToP21(p21File); }

		// RatedPowerInput and InputPhase are the last two positions, so InputPhase is followed
		// directly by ")".
		p21File.Write(")");
	}
}
}
