/*
 * Holds three IfcForceMeasure and three IfcTorqueMeasure values for a static load and writes them
 * as a seven-field Part 21 record. The inherited Name comes first, then ForceX to ForceZ, then
 * MomentX to MomentZ. Each field is $ when null, * when IsDerived, and otherwise the value's own
 * output. IfcStructuralLoadSingleForceWarping extends this class and repeats the same seven
 * fields.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcStructuralLoadSingleForce : IfcStructuralLoadStatic
    {
        [EbInstanceModel.ImmediateAttribute] public IfcForceMeasure ForceX;
        [EbInstanceModel.ImmediateAttribute] public IfcForceMeasure ForceY;
        [EbInstanceModel.ImmediateAttribute] public IfcForceMeasure ForceZ;
        [EbInstanceModel.ImmediateAttribute] public IfcTorqueMeasure MomentX;
        [EbInstanceModel.ImmediateAttribute] public IfcTorqueMeasure MomentY;
        [EbInstanceModel.ImmediateAttribute] public IfcTorqueMeasure MomentZ;

        public IfcStructuralLoadSingleForce() { }


        /// <summary>
        /// The base method is not called, because it would close the record with ')' right after
        /// Name. Example: ForceX set and everything else null gives
        /// IFCSTRUCTURALLOADSINGLEFORCE($,f,$,$,$,$,$), where f is that measure's output.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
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
            // The forces fill positions two to four.
            if (ForceX == null)
            {
                p21File.Write("$");
            }
            else if (ForceX.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                ForceX.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ForceY == null)
            {
                p21File.Write("$");
            }
            else if (ForceY.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                ForceY.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ForceZ == null)
            {
                p21File.Write("$");
            }
            else if (ForceZ.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                ForceZ.WriteToP21(p21File);
            }
            p21File.Write(",");
            // The moments fill positions five to seven. IfcStructuralLoadSingleForceWarping relies
            // on this same order for its first seven fields.
            if (MomentX == null)
            {
                p21File.Write("$");
            }
            else if (MomentX.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                MomentX.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (MomentY == null)
            {
                p21File.Write("$");
            }
            else if (MomentY.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                MomentY.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (MomentZ == null)
            {
                p21File.Write("$");
            }
            else if (MomentZ.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                MomentZ.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

    }
}
