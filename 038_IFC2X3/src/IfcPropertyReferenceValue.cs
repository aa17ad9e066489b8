/*
 * Serialises a property that refers to another object as one P21 record: the upper-cased runtime
 * type name, then a bracketed, comma-separated list of Name, Description, UsageName and
 * PropertyReference, in that order. Null values print "$" and derived ones "*".
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcPropertyReferenceValue
// ======================================
public  class IfcPropertyReferenceValue : IfcSimpleProperty
{
	// Define attributes
	// =================

	// Optional, immediate attribute at index 3:
	[ImmediateAttribute()]  public IfcLabel UsageName;

	// Non-optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcObjectReferenceSelect PropertyReference;



	// For Python/C# initialisation
	public IfcPropertyReferenceValue() : base()
	{
	}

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

        if (UsageName == null)
            p21File.Write("$");
        else if (UsageName.IsDerived)
            p21File.Write("*");
        else
            UsageName.WriteToP21(p21File);
        p21File.Write(",");

        // PropertyReference is a select wrapper, so the test reads its Value rather than the field
        // itself. The wrapper object has to be non-null or this line throws, while an empty Value
        // still gives "$". Otherwise the wrapper writes whichever member it holds.
        if (PropertyReference.Value == null)
            p21File.Write("$");
        else if (PropertyReference.Value.IsDerived)
            p21File.Write("*");
        else
            PropertyReference.WriteToP21(p21File);
        p21File.Write(")");
    }
}
} // namespace
