using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// An instance that represents an area or volume that provides for occupancy by humans or other specific types of invironmental occupants.
    /// </summary>
    public class IfcSpace : IfcSpatialStructureElement
    {
        /// <summary>
        /// Indicate the relationship of the space from the perspective of a building enclosure or thermal zoning system.
        /// </summary>
        [ImmediateAttribute]
        public IfcInternalOrExternalEnum InteriorOrExteriorSpace;
        /// <summary>
        /// The elevation of the flooring surface finish of the space with respect to the local origin of the building story.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure ElevationWithFlooring;
        /// <summary>
        /// Reference to Coverings covering the space.
        /// </summary>
        [InverseAttribute]
        public List<IfcRelCoversSpaces> HasCoverings;
        /// <summary>
        /// Set of relationships that bound a space and defines the physical extent of the space.
        /// </summary>
        [InverseAttribute]
        public List<IfcRelSpaceBoundary> BoundedBy;

        /// <summary>
        /// The inverse lists start null and are never written by WriteToP21.
        /// </summary>
        public IfcSpace()
        { }

        /// <summary>
        /// Writes the nine inherited spatial-element attributes, then InteriorOrExteriorSpace and
        /// ElevationWithFlooring, in schema order.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null)
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else
                this.GlobalId.WriteToP21(p21File);
            
            p21File.Write(",");
            // OwnerHistory, ObjectPlacement and Representation are references written as "#" plus
            // EIN; the others write their own values.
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
            // Enumeration values write themselves; a null one becomes "$".
            if (this.InteriorOrExteriorSpace == null)
                p21File.Write("$");
            else if (this.InteriorOrExteriorSpace.IsDerived)
                p21File.Write("*");
            else
                this.InteriorOrExteriorSpace.WriteToP21(p21File);
            
            p21File.Write(",");
            // A zero elevation is a set value and is written, not turned into "$".
            if (this.ElevationWithFlooring == null)
                p21File.Write("$");
            else if (this.ElevationWithFlooring.IsDerived)
                p21File.Write("*");
            else
                this.ElevationWithFlooring.WriteToP21(p21File);
            
            // HasCoverings and BoundedBy are inverse attributes and take no position in the
            // record, so adding them here would shift positions for any reader.
            p21File.Write(")");
        }
    }
}
