/*
 * Serializes a sanitary terminal type as one STEP Part 21 (ISO 10303-21) entity instance to a
 * StreamWriter. WriteToP21 writes the upper-cased runtime type name, then a parenthesized list of
 * ten comma-separated attributes, the nine inherited from the terminal type chain followed by
 * PredefinedType. Each guarded attribute is written as "$" if null, "*" if it reports IsDerived,
 * and by its own WriteToP21 otherwise.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcSanitaryTerminalType: IfcFlowTerminalType
  {
     [ImmediateAttribute] public IfcSanitaryTerminalTypeEnum PredefinedType;
    public IfcSanitaryTerminalType()
    {
    
    }
    /// <summary>
    /// These blocks define the positional order of the record's attributes; this method writes no
    /// instance label and no ";" terminator.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // Runtime type name upper-cased, so this class writes IFCSANITARYTERMINALTYPE and a
        // subclass its own name.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // Unset values are null and written as "$"; the derived test runs only for non-null
        // values.
        if (GlobalId==null)
        {
            p21File.Write("$");
        }
        else
        {
            if (GlobalId.IsDerived)
            {
                p21File.Write("*");
             }
            else
            {
                GlobalId.WriteToP21(p21File);
            }
        }
        p21File.Write(",");
        if (OwnerHistory==null)
        {
            p21File.Write("$");
        }
        else
        {
            if (OwnerHistory.IsDerived)
            {
                p21File.Write("*");
             }
            else
            {
                // Written as a reference, "#" and the EIN, so EIN 8 becomes "#8".
                p21File.Write("#" + OwnerHistory.EIN);
            }
        }
        p21File.Write(",");
        if (Name==null)
        {
            p21File.Write("$");
        }
        else
        {
            if (Name.IsDerived)
            {
                p21File.Write("*");
             }
            else
            {
                Name.WriteToP21(p21File);
            }
        }
        p21File.Write(",");
        if (Description==null)
        {
            p21File.Write("$");
        }
        else
        {
            if (Description.IsDerived)
            {
                p21File.Write("*");
             }
            else
            {
                Description.WriteToP21(p21File);
            }
        }
        p21File.Write(",");
        if (ApplicableOccurrence==null)
        {
            p21File.Write("$");
        }
        else
        {
            if (ApplicableOccurrence.IsDerived)
            {
                p21File.Write("*");
             }
            else
            {
                ApplicableOccurrence.WriteToP21(p21File);
            }
        }
        p21File.Write(",");
        // Both lists go straight to their own WriteToP21; there is no "$" or "*" branch for them
        // here.
        HasPropertySets.WriteToP21(p21File);
        p21File.Write(",");
        RepresentationMaps.WriteToP21(p21File);
        p21File.Write(",");
        if (Tag==null)
        {
            p21File.Write("$");
        }
        else
        {
            if (Tag.IsDerived)
            {
                p21File.Write("*");
             }
            else
            {
                Tag.WriteToP21(p21File);
            }
        }
        p21File.Write(",");
        if (ElementType==null)
        {
            p21File.Write("$");
        }
        else
        {
            if (ElementType.IsDerived)
            {
                p21File.Write("*");
             }
            else
            {
                ElementType.WriteToP21(p21File);
            }
        }
        p21File.Write(",");
        if (PredefinedType==null)
        {
            p21File.Write("$");
        }
        else
        {
            if (PredefinedType.IsDerived)
            {
                p21File.Write("*");
             }
            else
            {
                PredefinedType.WriteToP21(p21File);
            }
        }
        // Commas only between values give nine separators for the ten attributes before this
        // parenthesis.
        p21File.Write(")");
	} 
  }
}
