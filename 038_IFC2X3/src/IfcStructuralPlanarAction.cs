/*
 * Models a surface load on a structural item and writes an instance as a STEP Part 21 entity
 * record. It adds the same field as the linear action: ProjectedOrTrue, typed as
 * IfcProjectedOrTrueLengthEnum. WriteToP21 writes the eleven inherited structural action
 * attributes in their fixed order, then ProjectedOrTrue. Null values become '$', derived ones '*',
 * entity references '#' plus EIN, and all others use their own WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// An action applied to a structural element or item in the form of a surface load.
    /// </summary>
    public class IfcStructuralPlanarAction : IfcStructuralAction
    {
        /// <summary>
        /// Statement about whether the planar action has been given in terms of true area or projected area.
        /// </summary>
        [ImmediateAttribute]
        public IfcProjectedOrTrueLengthEnum ProjectedOrTrue;

        /// <summary>
        /// Assigns no field; every attribute is set through the public fields.
        /// </summary>
        public IfcStructuralPlanarAction()
        { }

        /// <summary>
        /// This body matches IfcStructuralLinearAction line for line, and only the runtime type
        /// name differs in the output. The two must be kept in step when the inherited attribute
        /// list changes. The base WriteToP21 is not reused because it writes the closing
        /// parenthesis.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // For this class the keyword is IFCSTRUCTURALPLANARACTION.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null)
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else
                this.GlobalId.WriteToP21(p21File);
            
            p21File.Write(",");
            // OwnerHistory is referenced by number rather than written inline; an EIN of 3 yields
            // #3.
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
            if (this.DestabilizingLoad == null)
                p21File.Write("$");
            else if (this.DestabilizingLoad.IsDerived)
                p21File.Write("*");
            else
                this.DestabilizingLoad.WriteToP21(p21File);
            
            p21File.Write(",");
            // CausedBy is likewise a reference, written after DestabilizingLoad as attribute
            // eleven.
            if (this.CausedBy == null)
                p21File.Write("$");
            else if (this.CausedBy.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.CausedBy.EIN);
            
            p21File.Write(",");
            // ProjectedOrTrue is written by its own serialiser as the twelfth and last attribute.
            if (this.ProjectedOrTrue == null)
                p21File.Write("$");
            else if (this.ProjectedOrTrue.IsDerived)
                p21File.Write("*");
            else
                this.ProjectedOrTrue.WriteToP21(p21File);
            
            // Nothing follows the closing parenthesis; this method writes no separator or line
            // break.
            p21File.Write(")");
        }
    }
}
