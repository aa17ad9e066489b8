/*
 * Holds three IfcLengthMeasure and three IfcPlaneAngleMeasure displacement values for a static
 * load and writes them, after the inherited Name, as a seven-field Part 21 record. Translations
 * fill positions two to four and rotations fill five to seven, each in X, Y, Z order.
 * IfcStructuralLoadSingleDisplacementDistortion extends this class and writes the same seven
 * fields before its own.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// The field order written below is shared with IfcStructuralLoadSingleDisplacementDistortion,
    /// which repeats it rather than calling this method.
    /// </summary>
    public class IfcStructuralLoadSingleDisplacement : IfcStructuralLoadStatic
    {
        [EbInstanceModel.ImmediateAttribute] public IfcLengthMeasure DisplacementX;
        [EbInstanceModel.ImmediateAttribute] public IfcLengthMeasure DisplacementY;
        [EbInstanceModel.ImmediateAttribute] public IfcLengthMeasure DisplacementZ;
        [EbInstanceModel.ImmediateAttribute] public IfcPlaneAngleMeasure RotationalDisplacementRX;
        [EbInstanceModel.ImmediateAttribute] public IfcPlaneAngleMeasure RotationalDisplacementRY;
        [EbInstanceModel.ImmediateAttribute] public IfcPlaneAngleMeasure RotationalDisplacementRZ;

        public IfcStructuralLoadSingleDisplacement() { }


        /// <summary>
        /// The base method is not reused, because it would write Name and close the record with ')'
        /// before any displacement. Example: Name derived, RotationalDisplacementRX set and the
        /// rest null gives IFCSTRUCTURALLOADSINGLEDISPLACEMENT(*,$,$,$,r,$,$), where r is that
        /// measure's own output.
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
            // The translations fill positions two to four.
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
            // The rotations fill positions five to seven, after all three translations.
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
            p21File.Write(")");
        }

    }
}
