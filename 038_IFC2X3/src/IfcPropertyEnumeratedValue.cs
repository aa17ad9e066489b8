using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcPropertyEnumeratedValue
// =======================================
public  class IfcPropertyEnumeratedValue : IfcSimpleProperty
{
	// Define attributes
	// =================

	// Non-optional, immediate attribute at index 3:
	[ImmediateAttribute()]  public  List<IfcValue> EnumerationValues;

	// Optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcPropertyEnumeration EnumerationReference;



	// For Python/C# initialisation
	public IfcPropertyEnumeratedValue() : base()
	{
	}

    /// <summary>
    /// Arguments 1 and 2 come from IfcSimpleProperty and must be written before this class's own
    /// attributes, at index 3 and 4.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
        // Write out the entity name
        p21File.Write(this.GetType().Name.ToUpper());

        // Write out the list of arguments
        p21File.Write("(");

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

        // There is no null guard here. EnumerationValues must be set before writing, and an empty
        // list still goes to the list writer rather than to "$".
        EnumerationValues.WriteToP21(p21File);
        p21File.Write(",");

        // The reference is written as "#" plus the instance number, because the enumeration is a
        // separate entity record.
        if (EnumerationReference == null)
            p21File.Write("$");
        else if (EnumerationReference.IsDerived)
            p21File.Write("*");
        else
            p21File.Write("#" + EnumerationReference.EIN);
        p21File.Write(")");
    }
}
} // namespace
