/*
 * Writes sound properties as one P21 record: the upper-cased type name, then GlobalId,
 * OwnerHistory, Name, Description, IsAttenuating, SoundScale and SoundValues, in that order,
 * inside brackets. Null fields print "$" and derived ones "*". OwnerHistory goes out as a "#"
 * reference, and the list is handed to its own writer.
 */
using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcSoundProperties
// ===============================
public  class IfcSoundProperties : IfcPropertySetDefinition
{
	// Define attributes
	// =================

	// Non-optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcBoolean IsAttenuating;

	// Non-optional, immediate attribute at index 5:
	[ImmediateAttribute()]  public IfcSoundScaleEnum SoundScale;

	// Non-optional, immediate attribute at index 6:
	[ImmediateAttribute()]  public  List<IfcSoundValue> SoundValues;



	// For Python/C# initialisation
	public IfcSoundProperties() : base()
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

        // Although they are non-optional, the flag and the enum are checked for null, so an unset
        // one writes "$" rather than failing.
        if (IsAttenuating == null)
            p21File.Write("$");
        else if (IsAttenuating.IsDerived)
            p21File.Write("*");
        else
            IsAttenuating.WriteToP21(p21File);
        p21File.Write(",");

        if (SoundScale == null)
            p21File.Write("$");
        else if (SoundScale.IsDerived)
            p21File.Write("*");
        else
            SoundScale.WriteToP21(p21File);
        p21File.Write(",");

        // The list goes straight to its writer with no null or derived check, so SoundValues must
        // be assigned. How an empty list or its elements are formatted is left to that writer.
        SoundValues.WriteToP21(p21File);
        // Only the closing bracket ends the record here; no newline or terminator is written.
        p21File.Write(")");
    }
}
} // namespace
