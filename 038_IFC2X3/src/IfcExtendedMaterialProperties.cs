/*
 * Writes extended material properties as one STEP Part 21 entity: the upper-cased class name, then
 * Material as a '#' reference, the ExtendedProperties list, Description and Name, in that order,
 * with '$' for null and '*' for derived values.
 */
using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;

namespace IFC2X3
{
    public class IfcExtendedMaterialProperties : IfcMaterialProperties
    { // : IfcMaterialProperties
        [Immediate]
        public List<IfcProperty> ExtendedProperties;
        [Immediate]
        public IfcText Description;
        [Immediate]
        public IfcLabel Name;
        /// <summary>
        /// All three fields declared here start null, so Description and Name are written as '$'
        /// until they are set.
        /// </summary>
        public IfcExtendedMaterialProperties() { }
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            // Material is written as '#' plus its EIN, for example #5.
            if (Material == null)
                p21File.Write("$");            
            else if (Material.IsDerived)
                p21File.Write("*");
            else p21File.Write("#" + Material.EIN);
            p21File.Write(",");
            // The list has no '$' or '*' branch; its own WriteToP21 supplies the whole slot.
            ExtendedProperties.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");            
            else if (Description.IsDerived)
                p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");            
            else if (Name.IsDerived)
                p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
