/*
 * Writes a discrete accessory type as a Part 21 entity with nine attributes, after the upper-cased
 * runtime type name. Scalars print "$" when null, "*" when derived, or their own text otherwise.
 * OwnerHistory prints as "#" plus its instance number. The two collections are written straight
 * through their own WriteToP21 calls.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcDiscreteAccessoryType : IfcElementComponentType
    {
    
    

    
        public IfcDiscreteAccessoryType() : base() { }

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
            if (ApplicableOccurrence == null) p21File.Write("$"); //Optional
            else if (ApplicableOccurrence.IsDerived) p21File.Write("*"); //Derived
            else ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // HasPropertySets and RepresentationMaps skip the null and derived checks used for the
            // other attributes. The text their WriteToP21 produces fills the sixth and seventh
            // positions unchanged.
            HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (Tag == null) p21File.Write("$"); //Optional
            else if (Tag.IsDerived) p21File.Write("*"); //Derived
            else Tag.WriteToP21(p21File);
            p21File.Write(",");
            // ElementType is ninth and last here. IfcVibrationIsolatorType repeats these nine
            // positions and appends PredefinedType as a tenth.
            if (ElementType == null) p21File.Write("$"); //Optional
            else if (ElementType.IsDerived) p21File.Write("*"); //Derived
            else ElementType.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
