/*
 * Writes a discrete accessory as a Part 21 entity: the upper-cased runtime type name and eight
 * inherited attributes in parentheses, separated by commas. Null attributes print "$" and derived
 * ones "*". OwnerHistory, ObjectPlacement and Representation are references, printed as "#" with
 * their instance number. The remaining values print through their own WriteToP21.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcDiscreteAccessory : IfcElementComponent
    {
    
    
        public IfcDiscreteAccessory() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null) p21File.Write("$"); //Optional
            else if (GlobalId.IsDerived) p21File.Write("*"); //Derived
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // Only the instance number of OwnerHistory is written, for example "#5" for EIN 5;
            // none of its own attributes appear in this entity's text.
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
            if (Representation == null) p21File.Write("$"); //Optional
            else if (Representation.IsDerived) p21File.Write("*"); //Derived
            else p21File.Write("#" + Representation.EIN);
            p21File.Write(",");
            if (Tag == null) p21File.Write("$"); //Optional
            else if (Tag.IsDerived) p21File.Write("*"); //Derived
            else Tag.WriteToP21(p21File);
            // Tag ends the list, and only the closing parenthesis follows it; no instance label or
            // semicolon is written by this method.
            p21File.Write(")");
        }
    }
}
