/*
 * Adds one IfcWarpingMomentMeasure, WarpingMoment, to the single-force load and writes an
 * eight-field Part 21 record. The first seven fields are those IfcStructuralLoadSingleForce
 * writes, in the same order, and WarpingMoment comes last. Each field is $ when null, * when
 * IsDerived, and otherwise the value's own WriteToP21 output.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcStructuralLoadSingleForceWarping : IfcStructuralLoadSingleForce
    {
        [EbInstanceModel.ImmediateAttribute] public IfcWarpingMomentMeasure WarpingMoment;

        public IfcStructuralLoadSingleForceWarping() { }


        /// <summary>
        /// The parent's WriteToP21 closes its record with ')' after MomentZ, so its fields are
        /// repeated here and WarpingMoment is appended. Any change to the parent's order must be
        /// mirrored here to keep the shared positions aligned. Example: only WarpingMoment derived
        /// gives IFCSTRUCTURALLOADSINGLEFORCEWARPING($,$,$,$,$,$,$,*).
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
            p21File.Write(",");
            // WarpingMoment is the eighth and last field.
            if (WarpingMoment == null)
            {
                p21File.Write("$");
            }
            else if (WarpingMoment.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                WarpingMoment.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

    }
}
