/*
 * Serializes an outlet type as one STEP Part 21 entity instance to a StreamWriter. WriteToP21 puts
 * out the upper-cased runtime type name, then a comma-separated, parenthesized list of the nine
 * inherited attributes followed by PredefinedType. Guarded attributes are written as "$" if null,
 * "*" if derived, and through their own WriteToP21 otherwise, so each attribute keeps its slot in
 * the record.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcOutletType: IfcFlowTerminalType
  {
     [ImmediateAttribute] public IfcOutletTypeEnum PredefinedType;
    public IfcOutletType()
    {
    
    }
    /// <summary>
    /// Attribute position in the record follows the order of these blocks; neither an instance
    /// label nor a terminating ";" is written here.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // The runtime type name, so this class writes IFCOUTLETTYPE; a subclass would emit its own
        // name.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // Null becomes "$"; only a non-null value reaches the IsDerived test that writes "*".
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
                // Written as a reference, "#" with the EIN appended, so EIN 20 gives "#20".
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
        // These lists have no null or derived branch and write themselves directly.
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
        // Ten attributes with commas only between them mean nine commas come before this
        // parenthesis.
        p21File.Write(")");
	} 
  }
}
