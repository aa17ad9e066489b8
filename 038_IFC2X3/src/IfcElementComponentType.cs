/*
 * Writes an element component type as a Part 21 entity: nine attributes in fixed order inside
 * parentheses after the upper-cased runtime type name. Optional scalars print "$" when null and
 * "*" when derived. OwnerHistory prints as a "#" reference. The two collections are written
 * directly through their own WriteToP21.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcElementComponentType : IfcElementType
    {
    
    

    
        public IfcElementComponentType() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            // GetType() supplies the name, so an IfcDiscreteAccessoryType would print as
            // "IFCDISCRETEACCESSORYTYPE" here, though it overrides the method anyway.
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
            if (ApplicableOccurrence == null) p21File.Write("$"); //Optional
            else if (ApplicableOccurrence.IsDerived) p21File.Write("*"); //Derived
            else ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // Unlike the surrounding attributes, both collections are written without a "$" or "*"
            // branch, so their own WriteToP21 decides what fills positions six and seven.
            HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (Tag == null) p21File.Write("$"); //Optional
            else if (Tag.IsDerived) p21File.Write("*"); //Derived
            else Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (ElementType == null) p21File.Write("$"); //Optional
            else if (ElementType.IsDerived) p21File.Write("*"); //Derived
            else ElementType.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
