using System.Collections.Generic;
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRepresentation : P21Instance
    {
        /// <summary>
        /// Attribute 
        /// Identifies the representation context, in which the shape representation is assigned. 
        /// </summary>
        [ImmediateAttribute]
        public IfcRepresentationContext ContextOfItems;
        /// <summary>
        /// Attribute 
        /// An identifier for this particular representation of the object, e.g., Axis, Body, Facetation, or Reference. 
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel RepresentationIdentifier;
        /// <summary>
        /// Attribute 
        /// An identifier for the type of representation, specific to the representatation identifier.
        ///
        ///NOTE: Exchange structure does not use this value if it imports only representations for which it understands the representation type.
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel RepresentationType;
        /// <summary>
        /// Attribute 
        /// The actual representation items, which together constitute this shape representation. 
        /// </summary>
        [ImmediateAttribute]
        public List<IfcRepresentationItem> Items;
        /// <summary>
        /// Inverse Attribute 
        /// The set of mappings that this representation is mapped through into other representations. 
        /// </summary>
        [InverseAttribute]
        public List<IfcRepresentationMap> RepresentationMap;
        /// <summary>
        /// Inverse Attribute 
        /// The presentation layer assignments for a representation item. If it is not assigned to a layer, no information is given.
        ///
        ///NOTE:  Within exchange structure only the CAD or CAD like (2D, 3D) layer notation is to be added or used its semantics is per product definition, but can be overridden by a presentation layer assignment related to a representation.
        /// </summary>
        [InverseAttribute]
        public List<IfcPresentationLayerAssignment> LayerAssignments;
        /// <summary>
        /// Inverse Attribute 
        /// The product representation that contains the shape representation.
        /// </summary>
        [InverseAttribute]
        public List<IfcProductRepresentation> OfProductRepresentation;
        
        public IfcRepresentation()
        {
            
        }    
        /// <summary>
        /// Subclasses repeat this exact layout of four values: a context reference, two labels, and
        /// the Items list.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            // The context is a reference, so it is written as "#" with its EIN.
            if (ContextOfItems == null)
                p21File.Write("$");
            else if (ContextOfItems.IsDerived) p21File.Write("*");
            else p21File.Write("#" + ContextOfItems.EIN);
            p21File.Write(",");
            if (RepresentationIdentifier == null)
                p21File.Write("$");
            else if (RepresentationIdentifier.IsDerived) p21File.Write("*");
            else RepresentationIdentifier.WriteToP21(p21File);
            p21File.Write(",");
            if (RepresentationType == null)
                p21File.Write("$");
            else if (RepresentationType.IsDerived) p21File.Write("*");
            else RepresentationType.WriteToP21(p21File);
            p21File.Write(",");
            // Items is written without a null check, so a representation must have an assigned
            // list before it is written.
            Items.WriteToP21(p21File);
            // Inverse attributes such as RepresentationMap, LayerAssignments and
            // OfProductRepresentation are not written. They come from other records that point at
            // this one.
            p21File.Write(")");
        }
    }
}
