/*
 * Writes a pipe fitting type as one ISO 10303-21 (STEP Part 21) entity instance to a StreamWriter.
 * WriteToP21 emits the upper-cased runtime type name, then ten attributes in parentheses separated
 * by commas: nine inherited from the fitting type chain and PredefinedType last. Each guarded
 * attribute is written as "$" when null, as "*" when derived, and by its own WriteToP21 otherwise.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcPipeFittingType: IfcFlowFittingType
  {
     /// <summary>
     /// The tenth positional attribute, written after ElementType.
     /// </summary>
     [ImmediateAttribute] public IfcPipeFittingTypeEnum PredefinedType;
    public IfcPipeFittingType()
    {
    
    }
    /// <summary>
    /// The blocks below fix the attribute positions of the output record; no "#n=" label or ";" is
    /// written by this method.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // Runtime type name, so this class writes IFCPIPEFITTINGTYPE and any subclass its own
        // name.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // A null value means unset and is written as "$"; IsDerived is tested only for non-null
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
                // Only a reference is written: "#" plus EIN, for instance "#9" when EIN is 9.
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
        // Neither list gets a null or derived check; both are written by their own WriteToP21.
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
        // Commas only between values give nine of them for ten attributes, before this closing
        // parenthesis.
        p21File.Write(")");
	} 
  }
}
