/*
 * Writes a tank type as a single ISO 10303-21 (STEP Part 21) entity instance through a
 * StreamWriter. WriteToP21 emits the upper-cased runtime type name, then in parentheses the nine
 * attributes inherited from the storage device type chain and PredefinedType, separated by commas.
 * Guarded attributes are written as "$" when null, "*" when derived, and through their own
 * WriteToP21 otherwise.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcTankType: IfcFlowStorageDeviceType
  {
     [ImmediateAttribute] public IfcTankTypeEnum PredefinedType;
    public IfcTankType()
    {
    
    }
    /// <summary>
    /// Attribute positions in the record follow these blocks in order; the method writes neither a
    /// "#n=" label nor a ";".
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // From the runtime type, so this class writes IFCTANKTYPE; a subclass would emit its own
        // name.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // Null is encoded as "$"; only a non-null value is tested for IsDerived and written as
        // "*".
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
                // Written as a "#" reference with the EIN, so EIN 6 gives "#6".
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
        // These lists are written by their own WriteToP21 with no null or derived check here.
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
        // Ten attributes with commas only between them leave nine commas before this closing
        // parenthesis.
        p21File.Write(")");
	} 
  }
}
