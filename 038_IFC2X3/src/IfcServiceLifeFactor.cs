/*
 * Writes a service-life factor as a P21 record. After the four inherited set-definition fields it
 * emits PredefinedType and the three measure values in declaration order, separated by commas,
 * with ")" after the last. Null gives "$" and a derived value gives "*". Every other value writes
 * itself, except OwnerHistory, which is written as "#" plus its instance number.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcServiceLifeFactor
// =================================
public  class IfcServiceLifeFactor : IfcPropertySetDefinition
{
	// Define attributes
	// =================

	// Non-optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcServiceLifeFactorTypeEnum PredefinedType;

	// Non-optional, immediate attribute at index 5:
	[ImmediateAttribute()]  public IfcMeasureValue UpperValue;

	// Non-optional, immediate attribute at index 6:
	[ImmediateAttribute()]  public IfcMeasureValue MostUsedValue;

	// Non-optional, immediate attribute at index 7:
	[ImmediateAttribute()]  public IfcMeasureValue LowerValue;



	// For Python/C# initialisation
	public IfcServiceLifeFactor() : base()
	{
	}

    /// <summary>
    /// The entity name comes from GetType, so a subclass instance writes its own upper-cased class
    /// name while still using this argument list; for this class the name is
    /// "IFCSERVICELIFEFACTOR".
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

        // PredefinedType is an object here, so it can be null, and it then prints "$" even though
        // the field is marked non-optional.
        if (PredefinedType == null)
            p21File.Write("$");
        else if (PredefinedType.IsDerived)
            p21File.Write("*");
        else
            PredefinedType.WriteToP21(p21File);
        p21File.Write(",");

        // The three measure fields are select wrappers. The null and derived checks look at the
        // wrapped Value, so each wrapper must exist before the call. A wrapper with an empty Value
        // prints "$".
        if (UpperValue.Value == null)
            p21File.Write("$");
        else if (UpperValue.Value.IsDerived)
            p21File.Write("*");
        else
            UpperValue.WriteToP21(p21File);
        p21File.Write(",");

        if (MostUsedValue.Value == null)
            p21File.Write("$");
        else if (MostUsedValue.Value.IsDerived)
            p21File.Write("*");
        else
            MostUsedValue.WriteToP21(p21File);
        p21File.Write(",");

        if (LowerValue.Value == null)
            p21File.Write("$");
        else if (LowerValue.Value.IsDerived)
            p21File.Write("*");
        else
            LowerValue.WriteToP21(p21File);
        p21File.Write(")");
    }
}
} // namespace
