/*
 * Writes a sound value as a P21 record of seven arguments: the four inherited set-definition
 * fields, then SoundLevelTimeSeries, Frequency and SoundLevelSingleValue. Each null field prints
 * "$" and each derived one "*". Instance fields (OwnerHistory and the time series) become "#" plus
 * their entity number, while the other fields write their own value text.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcSoundValue
// ==========================
public  class IfcSoundValue : IfcPropertySetDefinition
{
	// Define attributes
	// =================

	// Optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcTimeSeries SoundLevelTimeSeries;

	// Optional, immediate attribute at index 5:
	[ImmediateAttribute()]  public IfcFrequencyMeasure Frequency;

	// Optional, immediate attribute at index 6:
	[ImmediateAttribute()]  public IfcDerivedMeasureValue SoundLevelSingleValue;



	// For Python/C# initialisation
	public IfcSoundValue() : base()
	{
	}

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

        // The time series is a separate instance, so with EIN 40 this writes "#40"; its data is
        // not written inline.
        if (SoundLevelTimeSeries == null)
            p21File.Write("$");
        else if (SoundLevelTimeSeries.IsDerived)
            p21File.Write("*");
        else
            p21File.Write("#" + SoundLevelTimeSeries.EIN);
        p21File.Write(",");

        if (Frequency == null)
            p21File.Write("$");
        else if (Frequency.IsDerived)
            p21File.Write("*");
        else
            Frequency.WriteToP21(p21File);
        p21File.Write(",");

        // SoundLevelSingleValue is a select wrapper, and the checks read its Value. The wrapper
        // must therefore be non-null even when no value is meant; in that case an empty Value
        // writes "$".
        if (SoundLevelSingleValue.Value == null)
            p21File.Write("$");
        else if (SoundLevelSingleValue.Value.IsDerived)
            p21File.Write("*");
        else
            SoundLevelSingleValue.WriteToP21(p21File);
        // The last argument is followed by ")" instead of a comma, which gives exactly six commas
        // in the record.
        p21File.Write(")");
    }
}
} // namespace
