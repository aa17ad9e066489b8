using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
// Entity name: IfcReinforcementDefinitionProperties
// =================================================
public  class IfcReinforcementDefinitionProperties : IfcPropertySetDefinition
{
	// Define attributes
	// =================

	// Optional, immediate attribute at index 4:
	[ImmediateAttribute()]  public IfcLabel DefinitionType;

	// Non-optional, immediate attribute at index 5:
	[ImmediateAttribute()]  public  List<IfcSectionReinforcementProperties> ReinforcementSectionDefinitions;



	// For Python/C# initialisation
	public IfcReinforcementDefinitionProperties() : base()
	{
	}

    /// <summary>
    /// Writes the four inherited arguments, then DefinitionType and the section list, six in total.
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

        // DefinitionType is optional, so a null here is a valid "$".
        if (DefinitionType == null)
            p21File.Write("$");
        else if (DefinitionType.IsDerived)
            p21File.Write("*");
        else
            DefinitionType.WriteToP21(p21File);
        p21File.Write(",");

        // It is the final argument, so it is followed by ")" and not a comma.
        ReinforcementSectionDefinitions.WriteToP21(p21File);
        p21File.Write(")");
    }
}
} // namespace
