/*
 * Writes a pump type as one ISO 10303-21 entity instance to the given StreamWriter. WriteToP21
 * puts out the runtime type name in upper case and then ten comma-separated attributes in
 * parentheses: nine inherited from the moving-device type chain and PredefinedType at the end.
 * Guarded attributes become "$" when null, "*" when IsDerived is set, and their own encoding
 * otherwise.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcPumpType: IfcFlowMovingDeviceType
  {
     [ImmediateAttribute] public IfcPumpTypeEnum PredefinedType;
    public IfcPumpType()
    {
    
    }
    /// <summary>
    /// Block order sets each attribute's position in the record; output runs from the type name to
    /// the closing parenthesis only.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // Uses the runtime type, giving IFCPUMPTYPE for this class while a subclass writes its own
        // name.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // Null is written as "$"; IsDerived is only checked after null has been ruled out.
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
                // The owner history goes out as a reference, "#" plus EIN, e.g. "#15" for EIN 15.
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
        // No null or derived check guards these lists; each is written by its own WriteToP21.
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
        // Ten attributes separated by commas only between them leave nine commas before this
        // parenthesis.
        p21File.Write(")");
	} 
  }
}
