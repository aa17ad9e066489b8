/*
 * Holds a relationship that applies to a list of objects, and writes it as a STEP Part 21 entity
 * body. The body is the upper-cased type name, then GlobalId, OwnerHistory, Name, Description and
 * RelatedObjects in that order inside parentheses. Scalar attributes become "$" when null, "*"
 * when derived, a "#" EIN reference or an inline value.
 */
using System.Collections.Generic;
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Explicit Abstract Entity
    /// </summary>
    public class IfcRelDefines : IfcRelationship
    {
        /// <summary>
        /// Attribute 
        /// The set of objects to which the property set definition applies.
        /// </summary>
        [ImmediateAttribute]
        public List<IfcObject> RelatedObjects;
        
        public IfcRelDefines()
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
            // RelatedObjects goes through the list's own WriteToP21 with no null or derived test
            // here, unlike the four attributes before it, so whatever a null list produces is
            // decided by that list writer.
            RelatedObjects.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
