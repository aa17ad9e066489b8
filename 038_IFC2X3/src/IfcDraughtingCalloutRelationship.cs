using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDraughtingCalloutRelationship : P21Instance
    {
        /// <summary>
            /// Relationship between the related callouts, which defines a referenced callout structure.
        /// </summary>
        /// <summary>
            /// Optional name for this callout relationship.
        /// </summary>
        /// <summary>
            /// Identifier for the description of the semantic interpretation of this callout relationship.
        /// </summary>
        [ImmediateAttribute()]
        public IfcLabel Name;
        [ImmediateAttribute()]
        public IfcText Description;
        [ImmediateAttribute()]
        public IfcDraughtingCallout RelatingDraughtingCallout;
        [ImmediateAttribute()]
        public IfcDraughtingCallout RelatedDraughtingCallout;



        public IfcDraughtingCalloutRelationship()
        {

        }
        /// <summary>
        /// Writes Name and Description inline, then the relating and the related callout as
        /// references. Each becomes "$" when null and "*" when derived.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // Name and Description write their own values. A null is written as "$" so that the
            // later positions stay aligned.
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
            // Both callouts are written as "#" plus their EIN. Swapping these two blocks would
            // reverse the direction of the relationship.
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
