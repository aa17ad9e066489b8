/*
 * Writes one gas terminal type as an ISO 10303-21 (STEP Part 21) entity instance to a
 * StreamWriter. WriteToP21 emits the upper-cased runtime type name, then a parenthesized,
 * comma-separated list of ten attributes: nine inherited ones followed by PredefinedType. Each
 * guarded attribute is written as "$" when null, as "*" when flagged as derived, or through its
 * own WriteToP21 otherwise.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
  public class IfcGasTerminalType: IfcFlowTerminalType
  {
     [ImmediateAttribute] public IfcGasTerminalTypeEnum PredefinedType;
    public IfcGasTerminalType()
    {
    
    }
    /// <summary>
    /// The order of these blocks is the positional order of the output record, so moving one
    /// changes which attribute a reader sees; no "#n=" label or ";" terminator is written here.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {	
        // GetType() gives the runtime type, so this class writes IFCGASTERMINALTYPE while a
        // subclass would write its own name.
        p21File.Write(GetType().Name.ToUpper());
        p21File.Write("(");
        // Null stands for an unset value and becomes "$"; IsDerived is tested only on non-null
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
                // OwnerHistory is written as a reference, "#" plus its EIN, so an EIN of 5 gives
                // "#5" rather than the history's content.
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
        // These two lists get no null or derived check and are handed straight to their own
        // WriteToP21.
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
        // Commas go only between values, so the ten attributes are separated by nine commas before
        // this closing parenthesis.
        p21File.Write(")");
	} 
  }
}
