/*
 * Extends a property-defines relationship with a list of properties that override ones already
 * assigned, and writes it as a seven-attribute STEP Part 21 entity body. WriteToP21 writes the six
 * attributes of IfcRelDefinesByProperties in their order, then OverridingProperties last. The two
 * list attributes, RelatedObjects and OverridingProperties, are passed to their own list writer.
 * Each scalar attribute is first tested for null and IsDerived.
 */
using System.Collections.Generic;
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRelOverridesProperties : IfcRelDefinesByProperties
    {
        /// <summary>
        /// Attribute 
        /// The list of properties that are newly added and that also modify some that are currently assigned to the object.
        /// </summary>
        [ImmediateAttribute]
        public List<IfcProperty> OverridingProperties;
        
        public IfcRelOverridesProperties()
        {
            
        }    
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
            p21File.Write(",");
            // OverridingProperties gets no null or derived test here, so its text, including for a
            // null list, comes entirely from that list writer; it must stay the seventh attribute.
            OverridingProperties.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
