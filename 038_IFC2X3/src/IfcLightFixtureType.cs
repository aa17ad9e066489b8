/*
 * Writes a light fixture type as a single ISO 10303-21 entity instance on a StreamWriter.
 * WriteToP21 writes the runtime type name in upper case, then ten attributes inside parentheses:
 * the nine inherited from the terminal type chain, then PredefinedType. For each guarded attribute
 * the output is "$" when it is null, "*" when it reports IsDerived, and its own encoding
 * otherwise.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcLightFixtureType: IfcFlowTerminalType
  {
     [ImmediateAttribute] public IfcLightFixtureTypeEnum PredefinedType;
    public IfcLightFixtureType()
    {
    
    }
    /// <summary>
    /// Block order is the record's attribute order; nothing precedes the type name or follows the
    /// closing parenthesis.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // Uses the runtime type, giving IFCLIGHTFIXTURETYPE for this class and a different name
        // for any subclass.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // "$" marks a null attribute; IsDerived is only examined once the value is known to be
        // non-null.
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
                // Written as a reference: "#" plus the EIN, so EIN 3 becomes "#3".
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
        // These two go straight to their own WriteToP21, with no "$" or "*" case here.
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
        // With commas only between values, the ten attributes carry nine separators before this
        // parenthesis.
        p21File.Write(")");
	} 
  }
}
