/*
 * Adds the property set definition that a defines-relationship applies to its objects, and writes
 * the result as a STEP Part 21 entity body. WriteToP21 repeats the five attributes that
 * IfcRelDefines writes, in the same order, and appends RelatingPropertyDefinition as a sixth. The
 * inherited prefix therefore has to stay in step with the base class's writer.
 */
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRelDefinesByProperties : IfcRelDefines
    {
        /// <summary>
        /// Attribute 
        /// To which property set definition shall apply.
        /// </summary>
        [ImmediateAttribute]
        public IfcPropertySetDefinition RelatingPropertyDefinition;
        
        public IfcRelDefinesByProperties()
        {
            
        }    
        /// <summary>
        /// The base writer is not called, because it would close the parenthesis before the sixth
        /// attribute; each inherited attribute is written again here. Example:
        /// RelatingPropertyDefinition at EIN 12 ends the body with ,#12).
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null)
                p21File.Write("$");
            else if (GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (OwnerHistory == null)
                p21File.Write("$");
            else if (OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#" + OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            RelatedObjects.WriteToP21(p21File);
            p21File.Write(",");
            if (RelatingPropertyDefinition == null)
                p21File.Write("$");
            else if (RelatingPropertyDefinition.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingPropertyDefinition.EIN);
            p21File.Write(")");
        }
    }
}
