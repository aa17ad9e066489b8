/*
 * Writes window lining properties as one P21 record with thirteen bracketed arguments: the four
 * inherited set-definition fields followed by the nine optional lining fields in declaration
 * order. A null field writes "$" and a derived one "*". Length and ratio measures write their own
 * value text. OwnerHistory and ShapeAspectStyle are instances, so they appear only as "#" and
 * their entity number.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcWindowLiningProperties
// ======================================
public  class IfcWindowLiningProperties : IfcPropertySetDefinition
{
	// Define attributes
	// =================

	// Optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcPositiveLengthMeasure LiningDepth;

	// Optional, immediate attribute at index 5:
	[ImmediateAttribute()]  public IfcPositiveLengthMeasure LiningThickness;

	// Optional, immediate attribute at index 6:
	[ImmediateAttribute()]  public IfcPositiveLengthMeasure TransomThickness;

	// Optional, immediate attribute at index 7:
	[ImmediateAttribute()]  public IfcPositiveLengthMeasure MullionThickness;

	// Optional, immediate attribute at index 8:
	[ImmediateAttribute()]  public IfcNormalisedRatioMeasure FirstTransomOffset;

	// Optional, immediate attribute at index 9:
	[ImmediateAttribute()]  public IfcNormalisedRatioMeasure SecondTransomOffset;

	// Optional, immediate attribute at index 10:
	[ImmediateAttribute()]  public IfcNormalisedRatioMeasure FirstMullionOffset;

	// Optional, immediate attribute at index 11:
	[ImmediateAttribute()]  public IfcNormalisedRatioMeasure SecondMullionOffset;

	// Optional, immediate attribute at index 12:
	[ImmediateAttribute()]  public IfcShapeAspect ShapeAspectStyle;



	// For Python/C# initialisation
	public IfcWindowLiningProperties() : base()
	{
	}

    /// <summary>
    /// For example, a lining with only GlobalId, OwnerHistory (EIN 3) and LiningDepth set writes
    /// "IFCWINDOWLININGPROPERTIES(", then the GlobalId text, then ",#3,$,$,", then the depth text,
    /// then ",$" eight times, then ")".
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
        // Write out the entity name
        p21File.Write(this.GetType().Name.ToUpper());

        // Write out the list of arguments
        p21File.Write("(");

        // GlobalId is written first, ahead of the history reference, which matches the inherited
        // attribute order that the other set-definition writers here repeat.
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

        // Every lining field is optional and gets the same null, derived or value choice, so any
        // subset may be set without moving the position of the others.
        if (LiningDepth == null)
            p21File.Write("$");
        else if (LiningDepth.IsDerived)
            p21File.Write("*");
        else
            LiningDepth.WriteToP21(p21File);
        p21File.Write(",");

        if (LiningThickness == null)
            p21File.Write("$");
        else if (LiningThickness.IsDerived)
            p21File.Write("*");
        else
            LiningThickness.WriteToP21(p21File);
        p21File.Write(",");

        if (TransomThickness == null)
            p21File.Write("$");
        else if (TransomThickness.IsDerived)
            p21File.Write("*");
        else
            TransomThickness.WriteToP21(p21File);
        p21File.Write(",");

        if (MullionThickness == null)
            p21File.Write("$");
        else if (MullionThickness.IsDerived)
            p21File.Write("*");
        else
            MullionThickness.WriteToP21(p21File);
        p21File.Write(",");

        // The offsets are passed to their own writers unchanged; no range check happens in this
        // method.
        if (FirstTransomOffset == null)
            p21File.Write("$");
        else if (FirstTransomOffset.IsDerived)
            p21File.Write("*");
        else
            FirstTransomOffset.WriteToP21(p21File);
        p21File.Write(",");

        if (SecondTransomOffset == null)
            p21File.Write("$");
        else if (SecondTransomOffset.IsDerived)
            p21File.Write("*");
        else
            SecondTransomOffset.WriteToP21(p21File);
        p21File.Write(",");

        if (FirstMullionOffset == null)
            p21File.Write("$");
        else if (FirstMullionOffset.IsDerived)
            p21File.Write("*");
        else
            FirstMullionOffset.WriteToP21(p21File);
        p21File.Write(",");

        if (SecondMullionOffset == null)
            p21File.Write("$");
        else if (SecondMullionOffset.IsDerived)
            p21File.Write("*");
        else
            SecondMullionOffset.WriteToP21(p21File);
        p21File.Write(",");

        // The shape aspect is a separate instance, so a non-derived value writes "#" plus its EIN,
        // for example "#55", and its contents stay in its own record.
        if (ShapeAspectStyle == null)
            p21File.Write("$");
        else if (ShapeAspectStyle.IsDerived)
            p21File.Write("*");
        else
            p21File.Write("#" + ShapeAspectStyle.EIN);
        // ShapeAspectStyle closes the list, so ")" takes the place of the comma; no record
        // terminator is written here.
        p21File.Write(")");
    }
}
} // namespace
