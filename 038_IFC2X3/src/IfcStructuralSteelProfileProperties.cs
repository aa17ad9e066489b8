/*
 * Serializes steel profile properties as one Part 21 record of twenty-seven positional attributes:
 * twenty-three inherited profile and section values, then the four fields declared here. Only
 * ProfileDefinition is written as an entity reference; every other attribute is a measure that
 * writes itself. Each value prints '$' when null and '*' when derived, so twenty-six commas are
 * written whatever is set.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcStructuralSteelProfileProperties : IfcStructuralProfileProperties
    {
        /// <summary>
        /// Written at position 24, after the inherited CentreOfGravityInY.
        /// </summary>
        [ImmediateAttribute]
        public IfcAreaMeasure ShearAreaZ;
        /// <summary>
        /// Position 25; Z comes before Y here, as in ShearCentre and ShearDeformationArea.
        /// </summary>
        [ImmediateAttribute]
        public IfcAreaMeasure ShearAreaY;
        /// <summary>
        /// Position 26; unlike the shear pairs, the plastic shape factors go Y then Z.
        /// </summary>
        [ImmediateAttribute]
        public IfcPositiveRatioMeasure PlasticShapeFactorY;
        /// <summary>
        /// Position 27, the last attribute of the record.
        /// </summary>
        [ImmediateAttribute]
        public IfcPositiveRatioMeasure PlasticShapeFactorZ;
        public IfcStructuralSteelProfileProperties() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            // The tag is the runtime type name uppercased, e.g.
            // 'IFCSTRUCTURALSTEELPROFILEPROPERTIES'.
            p21File.Write(GetType().Name.ToUpper());
            // ProfileName fills position 1; testing null first keeps IsDerived from being read on
            // a missing value.
            p21File.Write("("); if (ProfileName == null) p21File.Write("$"); else { if (ProfileName.IsDerived) p21File.Write("*"); else ProfileName.WriteToP21(p21File); }
            // The only reference in this record: a ProfileDefinition with EIN 7 is written as
            // '#7', not inline.
            p21File.Write(","); if (ProfileDefinition == null) p21File.Write("$"); else { if (ProfileDefinition.IsDerived) p21File.Write("*"); else p21File.Write("#" + (ProfileDefinition.EIN)); }
            p21File.Write(","); if (PhysicalWeight == null) p21File.Write("$"); else { if (PhysicalWeight.IsDerived) p21File.Write("*"); else PhysicalWeight.WriteToP21(p21File); }
            p21File.Write(","); if (Perimeter == null) p21File.Write("$"); else { if (Perimeter.IsDerived) p21File.Write("*"); else Perimeter.WriteToP21(p21File); }
            p21File.Write(","); if (MinimumPlateThickness == null) p21File.Write("$"); else { if (MinimumPlateThickness.IsDerived) p21File.Write("*"); else MinimumPlateThickness.WriteToP21(p21File); }
            p21File.Write(","); if (MaximumPlateThickness == null) p21File.Write("$"); else { if (MaximumPlateThickness.IsDerived) p21File.Write("*"); else MaximumPlateThickness.WriteToP21(p21File); }
            p21File.Write(","); if (CrossSectionArea == null) p21File.Write("$"); else { if (CrossSectionArea.IsDerived) p21File.Write("*"); else CrossSectionArea.WriteToP21(p21File); }
            p21File.Write(","); if (TorsionalConstantX == null) p21File.Write("$"); else { if (TorsionalConstantX.IsDerived) p21File.Write("*"); else TorsionalConstantX.WriteToP21(p21File); }
            // MomentOfInertiaYZ sits before the separate Y and Z moments, at position 9.
            p21File.Write(","); if (MomentOfInertiaYZ == null) p21File.Write("$"); else { if (MomentOfInertiaYZ.IsDerived) p21File.Write("*"); else MomentOfInertiaYZ.WriteToP21(p21File); }
            p21File.Write(","); if (MomentOfInertiaY == null) p21File.Write("$"); else { if (MomentOfInertiaY.IsDerived) p21File.Write("*"); else MomentOfInertiaY.WriteToP21(p21File); }
            p21File.Write(","); if (MomentOfInertiaZ == null) p21File.Write("$"); else { if (MomentOfInertiaZ.IsDerived) p21File.Write("*"); else MomentOfInertiaZ.WriteToP21(p21File); }
            p21File.Write(","); if (WarpingConstant == null) p21File.Write("$"); else { if (WarpingConstant.IsDerived) p21File.Write("*"); else WarpingConstant.WriteToP21(p21File); }
            // ShearCentreZ precedes ShearCentreY, so swapping these lines would silently exchange
            // the two values for a reader.
            p21File.Write(","); if (ShearCentreZ == null) p21File.Write("$"); else { if (ShearCentreZ.IsDerived) p21File.Write("*"); else ShearCentreZ.WriteToP21(p21File); }
            p21File.Write(","); if (ShearCentreY == null) p21File.Write("$"); else { if (ShearCentreY.IsDerived) p21File.Write("*"); else ShearCentreY.WriteToP21(p21File); }
            // Z-before-Y order again for the shear deformation areas, at positions 15 and 16.
            p21File.Write(","); if (ShearDeformationAreaZ == null) p21File.Write("$"); else { if (ShearDeformationAreaZ.IsDerived) p21File.Write("*"); else ShearDeformationAreaZ.WriteToP21(p21File); }
            p21File.Write(","); if (ShearDeformationAreaY == null) p21File.Write("$"); else { if (ShearDeformationAreaY.IsDerived) p21File.Write("*"); else ShearDeformationAreaY.WriteToP21(p21File); }
            // Section moduli are written max then min for Y, then max then min for Z, at positions
            // 17 to 20.
            p21File.Write(","); if (MaximumSectionModulusY == null) p21File.Write("$"); else { if (MaximumSectionModulusY.IsDerived) p21File.Write("*"); else MaximumSectionModulusY.WriteToP21(p21File); }
            p21File.Write(","); if (MinimumSectionModulusY == null) p21File.Write("$"); else { if (MinimumSectionModulusY.IsDerived) p21File.Write("*"); else MinimumSectionModulusY.WriteToP21(p21File); }
            p21File.Write(","); if (MaximumSectionModulusZ == null) p21File.Write("$"); else { if (MaximumSectionModulusZ.IsDerived) p21File.Write("*"); else MaximumSectionModulusZ.WriteToP21(p21File); }
            p21File.Write(","); if (MinimumSectionModulusZ == null) p21File.Write("$"); else { if (MinimumSectionModulusZ.IsDerived) p21File.Write("*"); else MinimumSectionModulusZ.WriteToP21(p21File); }
            p21File.Write(","); if (TorsionalSectionModulus == null) p21File.Write("$"); else { if (TorsionalSectionModulus.IsDerived) p21File.Write("*"); else TorsionalSectionModulus.WriteToP21(p21File); }
            // The centre of gravity values end the inherited attributes at positions 22 and 23.
            p21File.Write(","); if (CentreOfGravityInX == null) p21File.Write("$"); else { if (CentreOfGravityInX.IsDerived) p21File.Write("*"); else CentreOfGravityInX.WriteToP21(p21File); }
            p21File.Write(","); if (CentreOfGravityInY == null) p21File.Write("$"); else { if (CentreOfGravityInY.IsDerived) p21File.Write("*"); else CentreOfGravityInY.WriteToP21(p21File); }
            // From here the four fields declared in this class are written.
            p21File.Write(","); if (ShearAreaZ == null) p21File.Write("$"); else { if (ShearAreaZ.IsDerived) p21File.Write("*"); else ShearAreaZ.WriteToP21(p21File); }
            p21File.Write(","); if (ShearAreaY == null) p21File.Write("$"); else { if (ShearAreaY.IsDerived) p21File.Write("*"); else ShearAreaY.WriteToP21(p21File); }
            p21File.Write(","); if (PlasticShapeFactorY == null) p21File.Write("$"); else { if (PlasticShapeFactorY.IsDerived) p21File.Write("*"); else PlasticShapeFactorY.WriteToP21(p21File); }
            p21File.Write(","); if (PlasticShapeFactorZ == null) p21File.Write("$"); else { if (PlasticShapeFactorZ.IsDerived) p21File.Write("*"); else PlasticShapeFactorZ.WriteToP21(p21File); }
            // Example: with only ProfileName set, the output is the name followed by twenty-six
            // ',$' entries and ')'.
            p21File.Write(")");
        }

    }
}
