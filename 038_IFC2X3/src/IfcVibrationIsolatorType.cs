/*
 * Writes a vibration isolator type as a Part 21 entity. The nine attributes of a discrete
 * accessory type come first, then PredefinedType as the tenth, all inside parentheses after the
 * upper-cased runtime type name. Null values print "$" and derived ones "*". OwnerHistory prints
 * as a "#" reference. The two collections are written without the null or derived check.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcVibrationIsolatorType : IfcDiscreteAccessoryType
    {
    
        /// <summary>
        /// PredefinedType starts null, so the tenth position prints "$" until it is assigned.
        /// </summary>
        [ImmediateAttribute] 
        public IfcVibrationIsolatorTypeEnum PredefinedType = null;    /*1*/ 

    
        public IfcVibrationIsolatorType() : base() { }

        /// <summary>
        /// The full list is rewritten here instead of reusing the base method's output. A change to
        /// any of the nine inherited positions therefore has to be made in this override as well,
        /// or the two will disagree.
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
            if (ApplicableOccurrence == null) p21File.Write("$"); //Optional
            else if (ApplicableOccurrence.IsDerived) p21File.Write("*"); //Derived
            else ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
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
            p21File.Write(",");
            // PredefinedType is the tenth and final attribute, after ElementType. It prints
            // through its own WriteToP21 rather than as a "#" reference.
            if (PredefinedType == null) p21File.Write("$"); //Optional
            else if (PredefinedType.IsDerived) p21File.Write("*"); //Derived
            else PredefinedType.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
