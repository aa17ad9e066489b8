/*
 * Serializes a pipe segment type as a single STEP Part 21 entity instance to a StreamWriter.
 * WriteToP21 writes the upper-cased runtime type name and then, inside parentheses and separated
 * by commas, the nine attributes inherited from the segment type chain followed by PredefinedType.
 * An attribute that is null is written as "$", a derived one as "*", and any other through its own
 * WriteToP21.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcPipeSegmentType: IfcFlowSegmentType
  {
     [ImmediateAttribute] public IfcPipeSegmentTypeEnum PredefinedType;
    public IfcPipeSegmentType()
    {
    
    }
    /// <summary>
    /// Attributes are positional in the output, so the order of these blocks must match what
    /// readers expect; no label or ";" is written.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // Runtime type name in upper case: IFCPIPESEGMENTTYPE here, another name for a subclass.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // "$" encodes null; the IsDerived branch writing "*" is reached only for a non-null value.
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
                // Written as a "#" reference with the EIN, so EIN 4 yields "#4".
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
        // These two lists are written directly by their own WriteToP21, with no "$" or "*" branch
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
        // Commas appear only between values, so ten attributes give nine before this parenthesis.
        p21File.Write(")");
	} 
  }
}
