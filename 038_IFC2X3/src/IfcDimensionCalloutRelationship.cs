/*
 * Writes a dimension callout relationship as a P21 entity whose four attributes, all declared on
 * the draughting callout relationship base, follow in the same order the base writer uses. Only
 * the leading keyword differs, and it comes from the runtime type name.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDimensionCalloutRelationship : IfcDraughtingCalloutRelationship
    {



        public IfcDimensionCalloutRelationship()
        {

        }
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            if (Name == null)
                    p21File.Write("$");
                else if (Name.IsDerived) p21File.Write("*");
                else Name.WriteToP21( p21File);
            p21File.Write(",");
            if (Description == null)
                    p21File.Write("$");
                else if (Description.IsDerived) p21File.Write("*");
                else Description.WriteToP21( p21File);
            p21File.Write(",");
            // The two callouts are entity references, written as # plus their instance number,
            // while Name and Description write their own literal text, e.g.
            // IFCDIMENSIONCALLOUTRELATIONSHIP($,$,#7,#8).
            if (RelatingDraughtingCallout == null)
                    p21File.Write("$");
                else if (RelatingDraughtingCallout.IsDerived) p21File.Write("*");
                else p21File.Write("#" + RelatingDraughtingCallout.EIN);
            p21File.Write(",");
            if (RelatedDraughtingCallout == null)
                    p21File.Write("$");
                else if (RelatedDraughtingCallout.IsDerived) p21File.Write("*");
                else p21File.Write("#" + RelatedDraughtingCallout.EIN);
            p21File.Write(")");
        }
    }
}
