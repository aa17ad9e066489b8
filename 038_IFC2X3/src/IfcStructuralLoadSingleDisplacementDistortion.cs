/*
 * Adds one IfcCurvatureMeasure, Distortion, to the displacement load and writes an eight-field
 * Part 21 record. The first seven fields match what IfcStructuralLoadSingleDisplacement writes, in
 * the same order, and Distortion is appended last. Each field is $ when null, * when IsDerived,
 * and otherwise the value's own WriteToP21 output.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcStructuralLoadSingleDisplacementDistortion : IfcStructuralLoadSingleDisplacement
    {
        [EbInstanceModel.ImmediateAttribute] public IfcCurvatureMeasure Distortion;

        public IfcStructuralLoadSingleDisplacementDistortion() { }


        /// <summary>
        /// The parent's WriteToP21 cannot be reused, because it ends the record with ')' after the
        /// last rotation, so its seven fields are written out again here. A change to the parent's
        /// field order has to be repeated in this method, or the two records disagree on their
        /// shared positions. Example: only Distortion set writes
        /// IFCSTRUCTURALLOADSINGLEDISPLACEMENTDISTORTION($,$,$,$,$,$,$,d).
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
            // The displacement fields follow the parent's order: translations X, Y, Z, then
            // rotations RX, RY, RZ.
            if (DisplacementX == null)
            {
                p21File.Write("$");
            }
            else if (DisplacementX.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                DisplacementX.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (DisplacementY == null)
            {
                p21File.Write("$");
            }
            else if (DisplacementY.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                DisplacementY.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (DisplacementZ == null)
            {
                p21File.Write("$");
            }
            else if (DisplacementZ.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                DisplacementZ.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (RotationalDisplacementRX == null)
            {
                p21File.Write("$");
            }
            else if (RotationalDisplacementRX.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                RotationalDisplacementRX.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (RotationalDisplacementRY == null)
            {
                p21File.Write("$");
            }
            else if (RotationalDisplacementRY.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                RotationalDisplacementRY.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (RotationalDisplacementRZ == null)
            {
                p21File.Write("$");
            }
            else if (RotationalDisplacementRZ.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                RotationalDisplacementRZ.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Distortion takes the eighth and final position, after every inherited field.
            if (Distortion == null)
            {
                p21File.Write("$");
            }
            else if (Distortion.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                Distortion.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

    }
}
