/*
 * Writes space thermal load properties as one P21 record. The bracketed list holds fourteen
 * arguments in a fixed order: the four inherited set-definition fields, then the ten declared here
 * from ApplicableValueRatio to ThermalLoadType, separated by thirteen commas. Every argument goes
 * through the same three-way choice: "$" if null, "*" if flagged derived, and otherwise its value.
 * OwnerHistory and ThermalLoadTimeSeriesValues are instances, so they appear as "#" plus their
 * entity number; the rest print themselves.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcSpaceThermalLoadProperties
// ==========================================
public  class IfcSpaceThermalLoadProperties : IfcPropertySetDefinition
{
	// Define attributes
	// =================

	// Non-optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcPositiveRatioMeasure ApplicableValueRatio;

	// Non-optional, immediate attribute at index 5:
	[ImmediateAttribute()]  public IfcThermalLoadSourceEnum ThermalLoadSource;

	// Non-optional, immediate attribute at index 6:
	[ImmediateAttribute()]  public IfcPropertySourceEnum PropertySource;

	// Non-optional, immediate attribute at index 7:
	[ImmediateAttribute()]  public IfcText SourceDescription;

	// Optional, immediate attribute at index 8:
	[ImmediateAttribute()]  public IfcPowerMeasure MaximumValue;

	// Optional, immediate attribute at index 9:
	[ImmediateAttribute()]  public IfcPowerMeasure MinimumValue;

	// Optional, immediate attribute at index 10:
	[ImmediateAttribute()]  public IfcTimeSeries ThermalLoadTimeSeriesValues;

	// Optional, immediate attribute at index 11:
	[ImmediateAttribute()]  public IfcLabel UserDefinedThermalLoadSource;

	// Optional, immediate attribute at index 12:
	[ImmediateAttribute()]  public IfcLabel UserDefinedPropertySource;

	// Non-optional, immediate attribute at index 13:
	[ImmediateAttribute()]  public IfcThermalLoadTypeEnum ThermalLoadType;



	// For Python/C# initialisation
	public IfcSpaceThermalLoadProperties() : base()
	{
	}

    /// <summary>
    /// The argument order here must match the entity's attribute order, because a P21 reader
    /// matches values by position. Inserting or reordering a block shifts every later argument.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
        // Write out the entity name
        p21File.Write(this.GetType().Name.ToUpper());

        // Write out the list of arguments
        p21File.Write("(");

        if (GlobalId == null)
            p21File.Write("$");
        else if (GlobalId.IsDerived)
            p21File.Write("*");
        else
            GlobalId.WriteToP21(p21File);
        p21File.Write(",");

        // Only the history's entity number is written, for example "#7" for EIN 7, so that
        // instance needs its own record in the same output.
        if (OwnerHistory == null)
            p21File.Write("$");
        else if (OwnerHistory.IsDerived)
            p21File.Write("*");
        else
            p21File.Write("#" + OwnerHistory.EIN);
        p21File.Write(",");

        if (Name == null)
            p21File.Write("$");
        else if (Name.IsDerived)
            p21File.Write("*");
        else
            Name.WriteToP21(p21File);
        p21File.Write(",");

        if (Description == null)
            p21File.Write("$");
        else if (Description.IsDerived)
            p21File.Write("*");
        else
            Description.WriteToP21(p21File);
        p21File.Write(",");

        // The ratio is checked for null like an optional field, so leaving this non-optional value
        // unset yields "$" and no exception.
        if (ApplicableValueRatio == null)
            p21File.Write("$");
        else if (ApplicableValueRatio.IsDerived)
            p21File.Write("*");
        else
            ApplicableValueRatio.WriteToP21(p21File);
        p21File.Write(",");

        if (ThermalLoadSource == null)
            p21File.Write("$");
        else if (ThermalLoadSource.IsDerived)
            p21File.Write("*");
        else
            ThermalLoadSource.WriteToP21(p21File);
        p21File.Write(",");

        if (PropertySource == null)
            p21File.Write("$");
        else if (PropertySource.IsDerived)
            p21File.Write("*");
        else
            PropertySource.WriteToP21(p21File);
        p21File.Write(",");

        // SourceDescription is non-optional yet still prints "$" when null; the same holds for
        // ThermalLoadType below.
        if (SourceDescription == null)
            p21File.Write("$");
        else if (SourceDescription.IsDerived)
            p21File.Write("*");
        else
            SourceDescription.WriteToP21(p21File);
        p21File.Write(",");

        // The maximum and minimum are written independently. Nothing here checks their order, and
        // either one may be "$".
        if (MaximumValue == null)
            p21File.Write("$");
        else if (MaximumValue.IsDerived)
            p21File.Write("*");
        else
            MaximumValue.WriteToP21(p21File);
        p21File.Write(",");

        if (MinimumValue == null)
            p21File.Write("$");
        else if (MinimumValue.IsDerived)
            p21File.Write("*");
        else
            MinimumValue.WriteToP21(p21File);
        p21File.Write(",");

        // The time series is an instance reference: with EIN 31 this writes "#31", and the series'
        // values stay in its own record.
        if (ThermalLoadTimeSeriesValues == null)
            p21File.Write("$");
        else if (ThermalLoadTimeSeriesValues.IsDerived)
            p21File.Write("*");
        else
            p21File.Write("#" + ThermalLoadTimeSeriesValues.EIN);
        p21File.Write(",");

        // The two user-defined labels come after the generated enum fields in the list. Each is
        // written as text whenever it is set, whatever the enum values are.
        if (UserDefinedThermalLoadSource == null)
            p21File.Write("$");
        else if (UserDefinedThermalLoadSource.IsDerived)
            p21File.Write("*");
        else
            UserDefinedThermalLoadSource.WriteToP21(p21File);
        p21File.Write(",");

        if (UserDefinedPropertySource == null)
            p21File.Write("$");
        else if (UserDefinedPropertySource.IsDerived)
            p21File.Write("*");
        else
            UserDefinedPropertySource.WriteToP21(p21File);
        p21File.Write(",");

        // ThermalLoadType is the last argument, which is why ")" follows it instead of a comma.
        if (ThermalLoadType == null)
            p21File.Write("$");
        else if (ThermalLoadType.IsDerived)
            p21File.Write("*");
        else
            ThermalLoadType.WriteToP21(p21File);
        p21File.Write(")");
    }
}
} // namespace
