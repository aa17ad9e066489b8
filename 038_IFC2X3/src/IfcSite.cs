/*
 * Holds the site-level data of a spatial structure element (reference latitude, longitude and
 * elevation, a land title number and a postal address) and writes an instance as one STEP Part 21
 * entity record. WriteToP21 emits the inherited attributes first, in a fixed order, then the five
 * declared here, separated by commas. Each attribute is written as '$' when null, '*' when marked
 * derived, and otherwise either as a '#' reference to another instance or through the value's own
 * WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// An aggregation instance that represent a grouping of spatial instances in a partonomy of site.
    /// </summary>
    public class IfcSite : IfcSpatialStructureElement
    {
        /// <summary>
        /// Geographic latitude at the reference point of the site.
        /// </summary>
        [ImmediateAttribute]
        public IfcCompoundPlaneAngleMeasure RefLatitude;
        /// <summary>
        /// Geographic longitude at the reference point of the site.
        /// </summary>
        [ImmediateAttribute]
        public IfcCompoundPlaneAngleMeasure RefLongitude;
        /// <summary>
        /// Above sea level elevation of the referenced site.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure RefElevation;
        /// <summary>
        /// Legal identification of a land title, typically by a number.
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel LandTitleNumber;
        /// <summary>
        /// Postal address value for the site.
        /// </summary>
        [ImmediateAttribute]
        public IfcPostalAddress SiteAddress;

        /// <summary>
        /// Assigns nothing; callers fill the public fields after construction, and any field left
        /// null is written as '$'.
        /// </summary>
        public IfcSite()
        { }

        /// <summary>
        /// Writes only the type keyword and the parenthesised attribute list, with no
        /// instance-number prefix and no terminating semicolon. Part 21 matches attributes by
        /// position, so the blocks below must follow the attribute order of the entity and its
        /// supertypes. Moving or dropping one block shifts every later value into the wrong slot.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // Uses the runtime type name, so an IfcSite instance produces the keyword IFCSITE.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The null test runs before IsDerived, so a missing value never has its member read;
            // this three-way pattern repeats for each attribute.
            if (this.GlobalId == null)
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else
                this.GlobalId.WriteToP21(p21File);
            
            p21File.Write(",");
            // Entity-valued attributes are written as a reference, '#' plus the target's EIN,
            // rather than inline; an OwnerHistory whose EIN is 7 appears as #7.
            if (this.OwnerHistory == null)
                p21File.Write("$");
            else if (this.OwnerHistory.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.OwnerHistory.EIN);
            
            p21File.Write(",");
            if (this.Name == null)
                p21File.Write("$");
            else if (this.Name.IsDerived)
                p21File.Write("*");
            else
                this.Name.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.Description == null)
                p21File.Write("$");
            else if (this.Description.IsDerived)
                p21File.Write("*");
            else
                this.Description.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.ObjectType == null)
                p21File.Write("$");
            else if (this.ObjectType.IsDerived)
                p21File.Write("*");
            else
                this.ObjectType.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.ObjectPlacement == null)
                p21File.Write("$");
            else if (this.ObjectPlacement.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.ObjectPlacement.EIN);
            
            p21File.Write(",");
            if (this.Representation == null)
                p21File.Write("$");
            else if (this.Representation.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.Representation.EIN);
            
            p21File.Write(",");
            if (this.LongName == null)
                p21File.Write("$");
            else if (this.LongName.IsDerived)
                p21File.Write("*");
            else
                this.LongName.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.CompositionType == null)
                p21File.Write("$");
            else if (this.CompositionType.IsDerived)
                p21File.Write("*");
            else
                this.CompositionType.WriteToP21(p21File);
            
            p21File.Write(",");
            // This is the first of the site's own attributes; every block before it belongs to
            // supertypes.
            if (this.RefLatitude == null)
                p21File.Write("$");
            else if (this.RefLatitude.IsDerived)
                p21File.Write("*");
            else
                this.RefLatitude.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.RefLongitude == null)
                p21File.Write("$");
            else if (this.RefLongitude.IsDerived)
                p21File.Write("*");
            else
                this.RefLongitude.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.RefElevation == null)
                p21File.Write("$");
            else if (this.RefElevation.IsDerived)
                p21File.Write("*");
            else
                this.RefElevation.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.LandTitleNumber == null)
                p21File.Write("$");
            else if (this.LandTitleNumber.IsDerived)
                p21File.Write("*");
            else
                this.LandTitleNumber.WriteToP21(p21File);
            
            p21File.Write(",");
            // SiteAddress is an entity, so like OwnerHistory it is written as a '#' reference and
            // not through its own WriteToP21.
            if (this.SiteAddress == null)
                p21File.Write("$");
            else if (this.SiteAddress.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.SiteAddress.EIN);
            
            // If all fourteen attributes are null, the record is IFCSITE followed by fourteen '$'
            // entries, separated by thirteen commas, inside the parentheses.
            p21File.Write(")");
        }
    }
}
