/*
 * Defines a building element type that adds an immediate Tag field and twelve inverse relationship
 * lists to its base. It serializes itself as one STEP Part 21 record body. WriteToP21 writes the
 * upper-cased runtime type name, then a parenthesized, comma-separated list of eight attribute
 * values: the seven inherited ones followed by Tag. The inverse lists are held on the object but
 * are never written by that method.
 */
using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    public class IfcElement : IfcProduct
    {
        /// <summary>
        /// Written eighth and last, after the seven inherited attributes; a null Tag becomes $ and
        /// a derived one becomes *.
        /// </summary>
        [ImmediateAttribute()]public IfcIdentifier Tag;
        /// <summary>
        /// The constructor does not create this or the other inverse lists, so each stays null
        /// until something assigns it, and code reading them must allow for null.
        /// </summary>
        [InverseAttribute()]public List<IfcRelConnectsStructuralElement> HasStructuralMember;
        [InverseAttribute()]public List<IfcRelFillsElement> FillsVoids;
        [InverseAttribute()]public List<IfcRelConnectsElements> ConnectedTo;
        [InverseAttribute()]public List<IfcRelCoversBldgElements> HasCoverings;
        [InverseAttribute()]public List<IfcRelProjectsElement> HasProjections;
        [InverseAttribute()]public List<IfcRelReferencedInSpatialStructure> ReferencedInStructures;
        [InverseAttribute()]public List<IfcRelConnectsPortToElement> HasPorts;
        [InverseAttribute()]public List<IfcRelVoidsElement> HasOpenings;
        [InverseAttribute()]public List<IfcRelConnectsWithRealizingElements> IsConnectionRealization;
        [InverseAttribute()]public List<IfcRelSpaceBoundary> ProvidesBoundaries;
        [InverseAttribute()]public List<IfcRelConnectsElements> ConnectedFrom;
        [InverseAttribute()]public List<IfcRelContainedInSpatialStructure> ContainedInStructure;

        public IfcElement()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCELEMENT($,$,$,$,$,$,$,$). Only the type name
        /// and the parenthesized list are produced, with no instance label before it and no
        /// terminator after it.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The name comes from the runtime type, so a subclass that inherits this override
            // prints its own name followed by this eight-value list.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Every attribute follows the same three-way rule: null gives $, a value flagged
            // IsDerived gives *, and anything else gives the value itself. Null is tested first,
            // so IsDerived is never read through a null reference.
            if (this.GlobalId == null) p21File.Write("$");
            else if (this.GlobalId.IsDerived) p21File.Write("*");
            else
            {
                this.GlobalId.WriteToP21(p21File);
            }
            // Commas go between values and never after the last one. Part 21 lists are positional,
            // so dropping or reordering one block shifts every later value into the wrong
            // attribute.
            p21File.Write(",");
            if (this.OwnerHistory == null) p21File.Write("$");
            else if (this.OwnerHistory.IsDerived) p21File.Write("*");
            else
            {
                // Entity-valued attributes are written as a reference, # followed by the target's
                // EIN (EIN 42 gives #42), rather than serializing the target inline.
                p21File.Write("#" + this.OwnerHistory.EIN);
            }
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else
            {
                this.Name.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$");
            else if (this.Description.IsDerived) p21File.Write("*");
            else
            {
                this.Description.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.ObjectType == null) p21File.Write("$");
            else if (this.ObjectType.IsDerived) p21File.Write("*");
            else
            {
                this.ObjectType.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.ObjectPlacement == null) p21File.Write("$");
            else if (this.ObjectPlacement.IsDerived) p21File.Write("*");
            else
            {
                p21File.Write("#" + this.ObjectPlacement.EIN);
            }
            p21File.Write(",");
            if (this.Representation == null) p21File.Write("$");
            else if (this.Representation.IsDerived) p21File.Write("*");
            else
            {
                p21File.Write("#" + this.Representation.EIN);
            }
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$");
            else if (this.Tag.IsDerived) p21File.Write("*");
            else
            {
                this.Tag.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

   }
} //IfcElement
