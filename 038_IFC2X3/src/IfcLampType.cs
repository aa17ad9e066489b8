/*
 * Serializes a lamp type as one STEP Part 21 entity instance, written piece by piece to the given
 * StreamWriter. WriteToP21 writes the upper-cased runtime type name, then the nine inherited
 * attributes and PredefinedType in a fixed positional order, separated by commas and wrapped in
 * parentheses. A null attribute becomes "$", a derived one "*", and any other is written by its
 * own WriteToP21.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcLampType: IfcFlowTerminalType
  {
     [ImmediateAttribute] public IfcLampTypeEnum PredefinedType;
    public IfcLampType()
    {
    
    }
    /// <summary>
    /// Readers of the record match values by position, so these blocks must stay in this order; no
    /// instance label or ";" is written.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // For this class the runtime name becomes IFCLAMPTYPE; a subclass would put out its own
        // upper-cased name.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // Null means unset and is written as "$"; the derived check runs only on a non-null value.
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
                // The owner history is written as a "#" reference with its EIN, for example "#7"
                // for EIN 7.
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
        // No null or derived branch guards these two lists; each writes itself directly.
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
        // Commas sit only between values, so ten attributes give nine separators before this
        // parenthesis.
        p21File.Write(")");
	} 
  }
}
