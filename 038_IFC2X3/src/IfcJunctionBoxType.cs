/*
 * Writes one junction box type as a STEP Part 21 (ISO 10303-21) entity instance through a
 * StreamWriter. WriteToP21 puts out the upper-cased runtime type name and ten comma-separated
 * attributes in parentheses, the nine inherited from the fitting type chain first and
 * PredefinedType last. Guarded attributes become "$" when null, "*" when marked derived, and their
 * own encoding otherwise.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcJunctionBoxType: IfcFlowFittingType
  {
     /// <summary>
     /// Written as the tenth and last attribute of the record.
     /// </summary>
     [ImmediateAttribute] public IfcJunctionBoxTypeEnum PredefinedType;
    public IfcJunctionBoxType()
    {
    
    }
    /// <summary>
    /// Output starts at the entity name and ends at the closing parenthesis; the block order fixes
    /// each attribute's position in the record.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // Taken from the runtime type, so this class writes IFCJUNCTIONBOXTYPE and a subclass
        // would write its own name.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // A null attribute is written as "$"; only a non-null one is checked for IsDerived, which
        // writes "*".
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
                // Only the reference is written, "#" followed by the EIN, so EIN 12 yields "#12".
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
        // Unlike their neighbours, HasPropertySets and RepresentationMaps are passed to their own
        // writer with no "$" or "*" branch.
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
        // Ten attributes with a comma only between each pair give nine commas before this
        // parenthesis.
        p21File.Write(")");
	} 
  }
}
