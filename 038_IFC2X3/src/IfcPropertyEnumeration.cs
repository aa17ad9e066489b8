using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcPropertyEnumeration
// ===================================
public class IfcPropertyEnumeration: P21Instance
{
	// Define attributes
	// =================

	// Non-optional, immediate attribute at index 1:
	[ImmediateAttribute()]  public IfcLabel Name;

	// Non-optional, immediate attribute at index 2:
	[ImmediateAttribute()]  public List<IfcValue> EnumerationValues;

	// Optional, immediate attribute at index 3:
	[ImmediateAttribute()]  public IfcUnit Unit;



	// For Python/C# initialisation
	public IfcPropertyEnumeration()
	{
	}

    /// <summary>
    /// Writes the three attributes in index order: name, value list, and then unit.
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

        EnumerationValues.WriteToP21(p21File);
        p21File.Write(",");

        // The unit is a select wrapper, so the null and derived checks look at Unit.Value. Unit
        // itself must be non-null, or this line throws.
        if (Unit.Value == null)
            p21File.Write("$");
        else if (Unit.Value.IsDerived)
            p21File.Write("*");
        else
            Unit.WriteToP21(p21File);
        p21File.Write(")");
    }
}
} // namespace
