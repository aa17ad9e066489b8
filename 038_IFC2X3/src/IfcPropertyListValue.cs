using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcPropertyListValue
// =================================
public  class IfcPropertyListValue : IfcSimpleProperty
{
	// Define attributes
	// =================

	// Non-optional, immediate attribute at index 3:
	[ImmediateAttribute()]  public  List<IfcValue> ListValues;

	// Optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcUnit Unit;



	// For Python/C# initialisation
	public IfcPropertyListValue() : base()
	{
	}

    /// <summary>
    /// Inherited Name and Description come first, then ListValues and Unit, which gives four
    /// arguments.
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

        // ListValues must be non-null before the call, because a missing required list is never
        // turned into "$".
        ListValues.WriteToP21(p21File);
        p21File.Write(",");

        // The checks go through Unit.Value because Unit wraps a select. A null Unit object throws
        // here, and only an empty wrapper gives "$".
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
