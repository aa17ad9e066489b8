/*
 * Serializes fluid flow property sets as one positional record of nineteen fields: four inherited
 * identity fields, then the fifteen declared here, in declaration order. Each field becomes "$"
 * when null, "*" when IsDerived is set, or a written value. The time series fields and Fluid are
 * references to other entities and are written as "#" plus their EIN, while labels and measures
 * write their own value inline. Several quantities come as a single-value and time-series pair,
 * and each member of a pair is serialized on its own.
 */
using System;
using System.IO;
using System.Runtime;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcFluidFlowProperties : IfcPropertySetDefinition
	{
		[EbInstanceModel.ImmediateAttribute ]
		public IfcPropertySourceEnum PropertySource;

		/// <summary>
		/// Time series are held as entity references, so only their EIN reaches this record, never
		/// the series contents.
		/// </summary>
		[EbInstanceModel.ImmediateAttribute ]
		public IfcTimeSeries FlowConditionTimeSeries;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcTimeSeries VelocityTimeSeries;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcTimeSeries FlowrateTimeSeries;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcMaterial Fluid;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcTimeSeries PressureTimeSeries;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcLabel UserDefinedPropertySource;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcThermodynamicTemperatureMeasure TemperatureSingleValue;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcThermodynamicTemperatureMeasure WetBulbTemperatureSingleValue;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcTimeSeries WetBulbTemperatureTimeSeries;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcTimeSeries TemperatureTimeSeries;

		/// <summary>
		/// This is the only field whose presence is tested through its Value member rather than by
		/// a null check on the field itself.
		/// </summary>
		[EbInstanceModel.ImmediateAttribute ]
		public IfcDerivedMeasureValue FlowrateSingleValue;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcPositiveRatioMeasure FlowConditionSingleValue;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcLinearVelocityMeasure VelocitySingleValue;

		[EbInstanceModel.ImmediateAttribute ]
		public IfcPressureMeasure PressureSingleValue;

		public IfcFluidFlowProperties() { }

		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write( GetType().Name.ToUpper() );
			p21File.Write("(");
			    // Only four inherited fields precede the declared ones here. The type entities
			    // above also carry ApplicableOccurrence, the property set list and the maps.
			    if(GlobalId == null) {p21File.Write("$");} else if(GlobalId.IsDerived) {p21File.Write("*");} else {GlobalId.WriteToP21(p21File);}        p21File.Write(",");
    if(OwnerHistory == null) {p21File.Write("$");} else if(OwnerHistory.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((OwnerHistory.EIN).ToString());}        p21File.Write(",");
    if(Name == null) {p21File.Write("$");} else if(Name.IsDerived) {p21File.Write("*");} else {Name.WriteToP21(p21File);}        p21File.Write(",");
    if(Description == null) {p21File.Write("$");} else if(Description.IsDerived) {p21File.Write("*");} else {Description.WriteToP21(p21File);}        p21File.Write(",");
    // PropertySource is the fifth field, so a reader counting commas expects it right after
    // Description.
    if(PropertySource == null) {p21File.Write("$");} else if(PropertySource.IsDerived) {p21File.Write("*");} else {PropertySource.WriteToP21(p21File);}        p21File.Write(",");
    // With an EIN of 40 this writes "#40"; the series itself is not written inline.
    if(FlowConditionTimeSeries == null) {p21File.Write("$");} else if(FlowConditionTimeSeries.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((FlowConditionTimeSeries.EIN).ToString());}        p21File.Write(",");
    if(VelocityTimeSeries == null) {p21File.Write("$");} else if(VelocityTimeSeries.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((VelocityTimeSeries.EIN).ToString());}        p21File.Write(",");
    if(FlowrateTimeSeries == null) {p21File.Write("$");} else if(FlowrateTimeSeries.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((FlowrateTimeSeries.EIN).ToString());}        p21File.Write(",");
    if(Fluid == null) {p21File.Write("$");} else if(Fluid.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((Fluid.EIN).ToString());}        p21File.Write(",");
    if(PressureTimeSeries == null) {p21File.Write("$");} else if(PressureTimeSeries.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((PressureTimeSeries.EIN).ToString());}        p21File.Write(",");
    if(UserDefinedPropertySource == null) {p21File.Write("$");} else if(UserDefinedPropertySource.IsDerived) {p21File.Write("*");} else {UserDefinedPropertySource.WriteToP21(p21File);}        p21File.Write(",");
    if(TemperatureSingleValue == null) {p21File.Write("$");} else if(TemperatureSingleValue.IsDerived) {p21File.Write("*");} else {TemperatureSingleValue.WriteToP21(p21File);}        p21File.Write(",");
    if(WetBulbTemperatureSingleValue == null) {p21File.Write("$");} else if(WetBulbTemperatureSingleValue.IsDerived) {p21File.Write("*");} else {WetBulbTemperatureSingleValue.WriteToP21(p21File);}        p21File.Write(",");
    if(WetBulbTemperatureTimeSeries == null) {p21File.Write("$");} else if(WetBulbTemperatureTimeSeries.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((WetBulbTemperatureTimeSeries.EIN).ToString());}        p21File.Write(",");
    if(TemperatureTimeSeries == null) {p21File.Write("$");} else if(TemperatureTimeSeries.IsDerived) {p21File.Write("*");} else { p21File.Write("#");p21File.Write((TemperatureTimeSeries.EIN).ToString());}        p21File.Write(",");
    // The test is on FlowrateSingleValue.Value, so FlowrateSingleValue itself must be non-null
    // before writing. The last branch serializes the whole wrapper, not just Value.
    if(FlowrateSingleValue.Value == null) {p21File.Write("$");} else if(FlowrateSingleValue.Value.IsDerived) {p21File.Write("*");} else {FlowrateSingleValue.WriteToP21(p21File);}        p21File.Write(",");
    if(FlowConditionSingleValue == null) {p21File.Write("$");} else if(FlowConditionSingleValue.IsDerived) {p21File.Write("*");} else {FlowConditionSingleValue.WriteToP21(p21File);}        p21File.Write(",");
    if(VelocitySingleValue == null) {p21File.Write("$");} else if(VelocitySingleValue.IsDerived) {p21File.Write("*");} else {VelocitySingleValue.WriteToP21(p21File);}        p21File.Write(",");
    // PressureSingleValue is the nineteenth and last field, so no comma follows it before the
    // closing parenthesis.
    if(PressureSingleValue == null) {p21File.Write("$");} else if(PressureSingleValue.IsDerived) {p21File.Write("*");} else {PressureSingleValue.WriteToP21(p21File);}
			p21File.Write(")");
		}
	}
}
