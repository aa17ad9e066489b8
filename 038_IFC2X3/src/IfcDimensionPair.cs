/*
 * Writes a relationship between two draughting callouts as a Part 21 entity body: the upper-cased
 * runtime type name, then four comma-separated inherited attributes in parentheses.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcDimensionPair : IfcDraughtingCalloutRelationship
    {
    

    
        public IfcDimensionPair() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null) p21File.Write("$"); //Optional
            else if (Name.IsDerived) p21File.Write("*"); //Derived
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null) p21File.Write("$"); //Optional
            else if (Description.IsDerived) p21File.Write("*"); //Derived
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            // Both callout links are references, so they print as "#" plus their instance number.
            // With Name and Description null and callouts numbered 12 and 15, the output is
            // "IFCDIMENSIONPAIR($,$,#12,#15)".
            if (RelatingDraughtingCallout == null) p21File.Write("$"); //Optional
            else if (RelatingDraughtingCallout.IsDerived) p21File.Write("*"); //Derived
            else p21File.Write("#" + RelatingDraughtingCallout.EIN);
            p21File.Write(",");
            if (RelatedDraughtingCallout == null) p21File.Write("$"); //Optional
            else if (RelatedDraughtingCallout.IsDerived) p21File.Write("*"); //Derived
            else p21File.Write("#" + RelatedDraughtingCallout.EIN);
            p21File.Write(")");
        }
    }
}
