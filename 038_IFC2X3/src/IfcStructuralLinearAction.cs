/*
 * Models a linear load on a structural item by adding a ProjectedOrTrue choice to a structural
 * action, and writes an instance as a STEP Part 21 entity record. WriteToP21 repeats the eleven
 * attributes of IfcStructuralAction in the same order, then appends ProjectedOrTrue as the
 * twelfth. Each attribute is written as '$' if null, '*' if derived, '#' plus EIN for entity
 * references, or through its own WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// An action applied to a structural element or item in the form of a linear load.
    /// </summary>
    public class IfcStructuralLinearAction : IfcStructuralAction
    {
        /// <summary>
        /// Statement about whether the linear action has been given in terms of true length or projected length. True length would be taken to be along a path. Projected length would be the lateral coverage of the area.
        /// </summary>
        [ImmediateAttribute]
        public IfcProjectedOrTrueLengthEnum ProjectedOrTrue;

        /// <summary>
        /// Assigns no field; a ProjectedOrTrue left null is written as '$'.
        /// </summary>
        public IfcStructuralLinearAction()
        { }

        /// <summary>
        /// The base writer is not called because it closes the list with ')' before ProjectedOrTrue
        /// could be added. Any change to the inherited attributes or their order must therefore be
        /// copied into this body and into IfcStructuralPlanarAction.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The runtime type gives IFCSTRUCTURALLINEARACTION, so a record written here is never
            // labelled with the base class keyword.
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
            // From here on, the blocks match IfcStructuralAction's own attributes, in positions
            // eight to eleven.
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
            if (this.CausedBy == null)
                p21File.Write("$");
            else if (this.CausedBy.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.CausedBy.EIN);
            
            p21File.Write(",");
            // ProjectedOrTrue goes last, as attribute twelve; a reader matching by position
            // depends on it following CausedBy.
            if (this.ProjectedOrTrue == null)
                p21File.Write("$");
            else if (this.ProjectedOrTrue.IsDerived)
                p21File.Write("*");
            else
                this.ProjectedOrTrue.WriteToP21(p21File);
            
            // With all twelve attributes null, the output is the keyword followed by twelve '$'
            // entries separated by eleven commas.
            p21File.Write(")");
        }
    }
}
