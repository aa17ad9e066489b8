/*
 * Writes a property set as one P21 record: its upper-cased runtime type name and, in brackets, the
 * four inherited set-definition fields followed by the HasProperties list. Scalar fields print "$"
 * when null, "*" when flagged derived, and otherwise their own text. OwnerHistory is printed as a
 * reference to another record.
 */
using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcPropertySet
// ===========================
public  class IfcPropertySet : IfcPropertySetDefinition
{
	// Define attributes
	// =================

	// Non-optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public  List<IfcProperty> HasProperties;



	// For Python/C# initialisation
	public IfcPropertySet() : base()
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

        // OwnerHistory is another instance, so only its entity number is written. With EIN 12 the
        // output is "#12", not the history's contents, which its own record must carry.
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

        // HasProperties must be non-null.
        HasProperties.WriteToP21(p21File);
        p21File.Write(")");
    }
}
} // namespace
