/*
 * Adds a predefined space type to a spatial structure element type and writes an instance as a
 * STEP Part 21 entity record. WriteToP21 writes ten attributes in order: nine inherited ones, then
 * PredefinedType last. Null values become '$', derived ones '*', and OwnerHistory becomes '#' plus
 * its EIN; other values use their own writer. The two collections in positions six and seven are
 * handed straight to their own WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// The IfcSpaceType defines a specific type of space that may be further subdivided into subordinate spaces, assigned to a building storey, or located within a site.
    /// </summary>
    public class IfcSpaceType : IfcSpatialStructureElementType
    {
        /// <summary>
        /// Predefined type for space.
        /// </summary>
        [ImmediateAttribute]
        public IfcSpaceTypeEnum PredefinedType;

        public IfcSpaceType()
        { }

        /// <summary>
        /// Part 21 attributes are positional, so the blocks must stay in schema order. This method
        /// does not call the base writer, so a new supertype attribute has to be inserted here at
        /// its matching position.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The keyword is the runtime type name in upper case, IFCSPACETYPE for this class.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null)
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else
                this.GlobalId.WriteToP21(p21File);
            
            p21File.Write(",");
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
            if (this.ApplicableOccurrence == null)
                p21File.Write("$");
            else if (this.ApplicableOccurrence.IsDerived)
                p21File.Write("*");
            else
                this.ApplicableOccurrence.WriteToP21(p21File);
            
            p21File.Write(",");
            // Unlike every other attribute, the two collections have no null check. The collection
            // writes its own "$" or list form.
            this.HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            this.RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Tag == null)
                p21File.Write("$");
            else if (this.Tag.IsDerived)
                p21File.Write("*");
            else
                this.Tag.WriteToP21(p21File);
            
            p21File.Write(",");
            // ElementType is a value attribute, so it is written by its own writer and not as a
            // '#' reference.
            if (this.ElementType == null)
                p21File.Write("$");
            else if (this.ElementType.IsDerived)
                p21File.Write("*");
            else
                this.ElementType.WriteToP21(p21File);
            
            p21File.Write(",");
            // PredefinedType is the only attribute declared by this class; when null it is written
            // as '$' like the others.
            if (this.PredefinedType == null)
                p21File.Write("$");
            else if (this.PredefinedType.IsDerived)
                p21File.Write("*");
            else
                this.PredefinedType.WriteToP21(p21File);
            
            p21File.Write(")");
        }
    }
}
