/*
 * Writes a varying linear structural action as one STEP Part 21 entity record: the upper-cased
 * runtime type name, then fourteen comma-separated attributes in parentheses. The inherited
 * attributes come first, followed by the two declared here: a shape-aspect reference and a list of
 * further loads. Each single-valued attribute is written as $ when null and * when flagged
 * IsDerived. Otherwise it is written through its own WriteToP21, or as a #EIN reference when it is
 * another instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Adds two attributes to those inherited from IfcStructuralLinearAction, and both are written
    /// after every inherited one.
    /// </summary>
    public class IfcStructuralLinearActionVarying : IfcStructuralLinearAction
    {
        /// <summary>
        /// Written as a #EIN reference to another instance in the thirteenth position, not inline.
        /// </summary>
        [EbInstanceModel.ImmediateAttribute] public IfcShapeAspect VaryingAppliedLoadLocation;
        /// <summary>
        /// Written last, in the fourteenth position.
        /// </summary>
        [EbInstanceModel.ImmediateAttribute] public List<IfcStructuralLoad> SubsequentAppliedLoads;

        public IfcStructuralLinearActionVarying() { }


        /// <summary>
        /// The inherited attributes are written out here one by one, ahead of the two declared in
        /// this class, instead of through a base call. Only the parenthesised record is produced,
        /// with no instance label, terminator or line break. Example: every single-valued attribute
        /// null and the list output written as L gives
        /// IFCSTRUCTURALLINEARACTIONVARYING($,$,$,$,$,$,$,$,$,$,$,$,$,L).
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // Uses the runtime type name, so a subclass that does not override this method is
            // written under its own upper-cased name.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Each field below follows the same three-way rule: null gives $, IsDerived gives *,
            // and anything else writes the value.
            if (GlobalId == null)
            {
                p21File.Write("$");
            }
            else if (GlobalId.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                GlobalId.WriteToP21(p21File);
            }
            // Values are matched by position, so each field keeps its slot and its comma even when
            // it is $ or *.
            p21File.Write(",");
            if (OwnerHistory == null)
            {
                p21File.Write("$");
            }
            else if (OwnerHistory.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                // Instance-valued attributes are written as references; an OwnerHistory whose EIN
                // is 12 becomes #12. The referenced instance's own record is not written here.
                p21File.Write("#" + OwnerHistory.EIN);
            }
            p21File.Write(",");
            if (Name == null)
            {
                p21File.Write("$");
            }
            else if (Name.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                Name.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (Description == null)
            {
                p21File.Write("$");
            }
            else if (Description.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                Description.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ObjectType == null)
            {
                p21File.Write("$");
            }
            else if (ObjectType.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                ObjectType.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ObjectPlacement == null)
            {
                p21File.Write("$");
            }
            else if (ObjectPlacement.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                p21File.Write("#" + ObjectPlacement.EIN);
            }
            p21File.Write(",");
            if (Representation == null)
            {
                p21File.Write("$");
            }
            else if (Representation.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                p21File.Write("#" + Representation.EIN);
            }
            p21File.Write(",");
            if (AppliedLoad == null)
            {
                p21File.Write("$");
            }
            else if (AppliedLoad.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                p21File.Write("#" + AppliedLoad.EIN);
            }
            p21File.Write(",");
            if (GlobalOrLocal == null)
            {
                p21File.Write("$");
            }
            else if (GlobalOrLocal.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                GlobalOrLocal.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (DestabilizingLoad == null)
            {
                p21File.Write("$");
            }
            else if (DestabilizingLoad.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                DestabilizingLoad.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (CausedBy == null)
            {
                p21File.Write("$");
            }
            else if (CausedBy.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                p21File.Write("#" + CausedBy.EIN);
            }
            p21File.Write(",");
            if (ProjectedOrTrue == null)
            {
                p21File.Write("$");
            }
            else if (ProjectedOrTrue.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                ProjectedOrTrue.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (VaryingAppliedLoadLocation == null)
            {
                p21File.Write("$");
            }
            else if (VaryingAppliedLoadLocation.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                p21File.Write("#" + VaryingAppliedLoadLocation.EIN);
            }
            p21File.Write(",");
            // The list is passed straight to its WriteToP21 without the $ and * checks used above,
            // so its formatting, including an empty list, comes entirely from that call.
            SubsequentAppliedLoads.WriteToP21(p21File);
            p21File.Write(")");
        }

    }
}
