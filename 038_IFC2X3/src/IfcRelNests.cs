/*
 * Represents a nesting decomposition and writes it as a STEP Part 21 entity body with six
 * attributes: GlobalId, OwnerHistory, Name, Description, the RelatingObject reference and the
 * RelatedObjects list. It declares no attributes of its own; every written field comes from its
 * base types, so the written order follows theirs.
 */
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRelNests : IfcRelDecomposes
    {
        
        public IfcRelNests()
        {
            
        }    
        /// <summary>
        /// Null fields become "$", derived ones "*" and references "#" plus their EIN. Example:
        /// with only RelatingObject set, at EIN 3, the body begins IFCRELNESTS($,$,$,$,#3, followed
        /// by the list's text and the closing parenthesis.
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
            if (RelatingObject == null)
                p21File.Write("$");
            else if (RelatingObject.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingObject.EIN);
            p21File.Write(",");
            // The list is written with no null check, so RelatedObjects must be assigned before
            // writing. The list writer writes a null list as "$".
            RelatedObjects.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
