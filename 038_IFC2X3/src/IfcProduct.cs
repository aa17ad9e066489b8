/*
 * Serializes a product as a STEP Part 21 instance record of seven positional values, with the
 * identity and descriptive scalars first and then ObjectPlacement and Representation. Three of the
 * seven, OwnerHistory, ObjectPlacement and Representation, are written as # references to other
 * instances by EIN. The rest write their own text, and each value falls back to $ when null or *
 * when derived.
 */
namespace IFC2X3
{
    using EbInstanceModel;
    using System.Collections.Generic;

    // ENTITY
    public class IfcProduct : IfcObject
    {

        /// <summary>
        /// Optional; written as the sixth value, $ when null, otherwise a # reference to the
        /// placement's own record.
        /// </summary>
        [ImmediateAttribute]
        public IfcObjectPlacement ObjectPlacement; // OPTIONAL : IfcObjectPlacement;
        [ImmediateAttribute]
        public IfcProductRepresentation Representation; // OPTIONAL : IfcProductRepresentation;
        /// <summary>
        /// Inverse list; it is marked InverseAttribute and not written by WriteToP21, so it does
        /// not appear in the record.
        /// </summary>
        [InverseAttribute]
        public List<IfcRelAssignsToProduct> ReferencedBy; // SET [0:?] OF IfcRelAssignsToProduct

        public IfcProduct() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // GetType() gives the runtime type, so a subclass relying on this override writes its
            // own keyword followed by these seven values.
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
            if (this.ObjectPlacement == null) 
                p21File.Write("$");
            else if (this.ObjectPlacement.IsDerived)
                p21File.Write("*");
            else 
                p21File.Write( "#" + this.ObjectPlacement.EIN);
            p21File.Write(",");
            // Representation is the seventh and final value before the closing parenthesis.
            if (this.Representation == null) 
                p21File.Write("$");
            else if (this.Representation.IsDerived)
                p21File.Write("*");
            else 
                p21File.Write( "#" + this.Representation.EIN);
            p21File.Write(")");
        }
    } // end IfcProduct
} // end IFC2X3namespace
