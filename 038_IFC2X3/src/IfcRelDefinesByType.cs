/*
 * Links a set of objects to a type object and writes that link as a STEP Part 21 entity body.
 * WriteToP21 writes the IfcRelDefines attributes in their order, then RelatingType as the sixth.
 * Each scalar is written as "$" when null, "*" when derived, or else as a "#" EIN reference or an
 * inline value.
 */
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRelDefinesByType : IfcRelDefines
    {
        /// <summary>
        /// Attribute 
        /// To which instance type definition shall apply.
        /// </summary>
        [ImmediateAttribute]
        public IfcTypeObject RelatingType;
        
        public IfcRelDefinesByType()
        {
            
        }    
        /// <summary>
        /// The body starts with IFCRELDEFINESBYTYPE, taken from the runtime type name.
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
            // RelatingType is written as a reference only: an instance with EIN 5 gives #5, and
            // the type object's own attributes are not written here.
            if (RelatingType == null)
                p21File.Write("$");
            else if (RelatingType.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingType.EIN);
            p21File.Write(")");
        }
    }
}
