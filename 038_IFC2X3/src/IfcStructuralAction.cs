/*
 * Models a load applied to a structure, adding a destabilizing flag and a link to the reaction
 * that caused it, and writes an instance as a STEP Part 21 entity record. WriteToP21 emits eleven
 * attributes: the nine inherited ones first and the two declared here last. A null attribute
 * becomes '$' and a derived one '*'. An entity-typed attribute becomes '#' followed by its EIN,
 * and any other value is written by its own WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// This entity defines a structural action detailing the loading applied on a structure.
    /// </summary>
    public class IfcStructuralAction : IfcStructuralActivity
    {
        /// <summary>
        /// Indicates whether this action is destabilizing or not. If it is destabilizing then equilibrium cannot be achieved, and as a consequence the structural analysis is invalid.
        /// </summary>
        [ImmediateAttribute]
        public BOOLEAN DestabilizingLoad;
        /// <summary>
        /// Reference to the structural reaction that caused this action.
        /// </summary>
        [ImmediateAttribute]
        public IfcStructuralReaction CausedBy;

        /// <summary>
        /// Assigns nothing; fields are set afterwards through the public members.
        /// </summary>
        public IfcStructuralAction()
        { }

        /// <summary>
        /// IfcStructuralLinearAction and IfcStructuralPlanarAction repeat this whole body and
        /// append ProjectedOrTrue rather than call it, because this method writes the closing
        /// parenthesis. Changing the attribute order here means changing both of them too.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // GetType reads the runtime type, so the keyword is IFCSTRUCTURALACTION only for
            // instances of this exact class.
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
            // AppliedLoad points to another instance, so only its reference is written; an EIN of
            // 12 gives #12.
            if (this.AppliedLoad == null)
                p21File.Write("$");
            else if (this.AppliedLoad.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.AppliedLoad.EIN);
            
            p21File.Write(",");
            if (this.GlobalOrLocal == null)
                p21File.Write("$");
            else if (this.GlobalOrLocal.IsDerived)
                p21File.Write("*");
            else
                this.GlobalOrLocal.WriteToP21(p21File);
            
            p21File.Write(",");
            // DestabilizingLoad is written by its own serialiser, in whatever form that serialiser
            // uses for the flag.
            if (this.DestabilizingLoad == null)
                p21File.Write("$");
            else if (this.DestabilizingLoad.IsDerived)
                p21File.Write("*");
            else
                this.DestabilizingLoad.WriteToP21(p21File);
            
            p21File.Write(",");
            // CausedBy refers to a structural reaction and is written as '#' plus that reaction's
            // EIN, as attribute eleven.
            if (this.CausedBy == null)
                p21File.Write("$");
            else if (this.CausedBy.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.CausedBy.EIN);
            
            // Example: with GlobalId set and the other ten attributes null, the record is
            // IFCSTRUCTURALACTION followed by the GlobalId text and ten '$' entries, comma
            // separated, inside parentheses.
            p21File.Write(")");
        }
    }
}
