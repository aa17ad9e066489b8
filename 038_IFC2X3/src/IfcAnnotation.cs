/*
 * Serializes an annotation as a STEP Part 21 instance record of seven positional values. These are
 * the same attributes in the same order that IfcProduct writes, so only the upper-cased keyword
 * differs. ObjectPlacement and Representation, like OwnerHistory, are written as # references to
 * other instances, while the remaining scalars write themselves inline.
 */
namespace IFC2X3
{
    using EbInstanceModel;
    using System.Collections.Generic;

    // ENTITY
    public class IfcAnnotation : IfcProduct
    {

        /// <summary>
        /// Inverse relationship list; WriteToP21 does not write it, so changing it does not change
        /// the output record.
        /// </summary>
        [InverseAttribute]
        public List<IfcRelContainedInSpatialStructure> ContainedInStructure; // SET [0:1] OF IfcRelContainedInSpatialStructure

        public IfcAnnotation() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // Uses the runtime name, so this writes IFCANNOTATION even though every value matches
            // IfcProduct's record.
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
                p21File.Write( "#" + this.OwnerHistory.EIN);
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
            // For an annotation without a placement, ObjectPlacement is null and the sixth value
            // is $; with a placement whose EIN is 12 it is #12.
            if (this.ObjectPlacement == null) 
                p21File.Write("$");
            else if (this.ObjectPlacement.IsDerived)
                p21File.Write("*");
            else 
                p21File.Write( "#" + this.ObjectPlacement.EIN);
            p21File.Write(",");
            if (this.Representation == null) 
                p21File.Write("$");
            else if (this.Representation.IsDerived)
                p21File.Write("*");
            else 
                p21File.Write( "#" + this.Representation.EIN);
            p21File.Write(")");
        }
    } // end IfcAnnotation
} // end IFC2X3namespace
