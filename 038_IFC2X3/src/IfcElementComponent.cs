/*
 * Writes an element component as a Part 21 entity: eight inherited attributes in fixed order, in
 * parentheses after the upper-cased runtime type name. A null value prints "$" and a derived one
 * "*". OwnerHistory, ObjectPlacement and Representation print as "#" followed by their instance
 * number. GlobalId, Name, Description, ObjectType and Tag print through their own WriteToP21.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcElementComponent : IfcElement
    {
    
    

    
        public IfcElementComponent() : base() { }

        /// <summary>
        /// The entity name comes from GetType(), so a subclass that does not override this method
        /// is written under the subclass's own name, with these same eight attributes.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null) p21File.Write("$"); //Optional
            else if (GlobalId.IsDerived) p21File.Write("*"); //Derived
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (OwnerHistory == null) p21File.Write("$"); //Optional
            else if (OwnerHistory.IsDerived) p21File.Write("*"); //Derived
            else p21File.Write("#" + OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null) p21File.Write("$"); //Optional
            else if (Name.IsDerived) p21File.Write("*"); //Derived
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null) p21File.Write("$"); //Optional
            else if (Description.IsDerived) p21File.Write("*"); //Derived
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            if (ObjectType == null) p21File.Write("$"); //Optional
            else if (ObjectType.IsDerived) p21File.Write("*"); //Derived
            else ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            if (ObjectPlacement == null) p21File.Write("$"); //Optional
            else if (ObjectPlacement.IsDerived) p21File.Write("*"); //Derived
            else p21File.Write("#" + ObjectPlacement.EIN);
            p21File.Write(",");
            // Representation is a reference like ObjectPlacement, so an instance numbered 40
            // appears here as "#40" in the seventh position.
            if (Representation == null) p21File.Write("$"); //Optional
            else if (Representation.IsDerived) p21File.Write("*"); //Derived
            else p21File.Write("#" + Representation.EIN);
            p21File.Write(",");
            if (Tag == null) p21File.Write("$"); //Optional
            else if (Tag.IsDerived) p21File.Write("*"); //Derived
            else Tag.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
