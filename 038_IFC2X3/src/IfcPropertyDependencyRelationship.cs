using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcPropertyDependencyRelationship
// ===============================================
public class IfcPropertyDependencyRelationship: P21Instance
{
	// Define attributes
	// =================

	// Non-optional, immediate attribute at index 1:
	[ImmediateAttribute()]  public IfcProperty DependingProperty;

	// Non-optional, immediate attribute at index 2:
	[ImmediateAttribute()]  public IfcProperty DependantProperty;

	// Optional, immediate attribute at index 3:
	[ImmediateAttribute()]  public IfcLabel Name;

	// Optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcText Description;

	// Optional, immediate attribute at index 5:
	[ImmediateAttribute()]  public IfcText Expression;



	// For Python/C# initialisation
	public IfcPropertyDependencyRelationship()
	{
	}

    /// <summary>
    /// Writes one entity record as NAME(args), with the arguments in schema index order. A reader
    /// maps values by position, so reordering these blocks breaks the file even when the field
    /// names still match.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
        // Write out the entity name
        p21File.Write(this.GetType().Name.ToUpper());

        // Write out the list of arguments
        p21File.Write("(");

        // An entity attribute is written as a "#" reference to its instance number, not inline.
        // Null gives "$", and a derived value gives "*".
        if (DependingProperty == null)
            p21File.Write("$");
        else if (DependingProperty.IsDerived)
            p21File.Write("*");
        else
            p21File.Write("#" + DependingProperty.EIN);
        p21File.Write(",");

        if (DependantProperty == null)
            p21File.Write("$");
        else if (DependantProperty.IsDerived)
            p21File.Write("*");
        else
            p21File.Write("#" + DependantProperty.EIN);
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

        // The last argument has no trailing comma. It is followed only by the closing parenthesis,
        // so the record reads as five arguments in all.
        if (Expression == null)
            p21File.Write("$");
        else if (Expression.IsDerived)
            p21File.Write("*");
        else
            Expression.WriteToP21(p21File);
        p21File.Write(")");
    }
}
} // namespace
