/*
 * Adds sixteen section constants to general profile properties and writes an instance as one Part
 * 21 record of twenty-three positional attributes. WriteToP21 does not call a base method. It
 * writes ProfileName and ProfileDefinition, then the five general attributes declared outside this
 * class, then the sixteen declared here in their declared order, each after a comma. Every
 * position makes the same choice: $ for null, * when derived, and otherwise the value's own text.
 * ProfileDefinition is the exception, written as a # reference.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcStructuralProfileProperties : IfcGeneralProfileProperties
    {
        /// <summary>
        /// The trailing numbers count only the attributes declared here, so in the written record
        /// this first one sits at position eight, after the seven inherited ones.
        /// </summary>
        [Immediate]public IfcMomentOfInertiaMeasure TorsionalConstantX; //0
        [Immediate]public IfcMomentOfInertiaMeasure MomentOfInertiaYZ; //1
        [Immediate]public IfcMomentOfInertiaMeasure MomentOfInertiaY; //2
        [Immediate]public IfcMomentOfInertiaMeasure MomentOfInertiaZ; //3
        /// <summary>
        /// WarpingConstant is position twelve. The field order is the record order, so inserting or
        /// swapping a field shifts every later position.
        /// </summary>
        [Immediate]public IfcWarpingConstantMeasure WarpingConstant; //4
        /// <summary>
        /// The shear centre and shear deformation area put Z before Y, while the section moduli put
        /// Y before Z, and WriteToP21 follows the same sequence.
        /// </summary>
        [Immediate]public IfcLengthMeasure ShearCentreZ; //5
        [Immediate]public IfcLengthMeasure ShearCentreY; //6
        [Immediate]public IfcAreaMeasure ShearDeformationAreaZ; //7
        [Immediate]public IfcAreaMeasure ShearDeformationAreaY; //8
        [Immediate]public IfcSectionModulusMeasure MaximumSectionModulusY; //9
        [Immediate]public IfcSectionModulusMeasure MinimumSectionModulusY; //10
        [Immediate]public IfcSectionModulusMeasure MaximumSectionModulusZ; //11
        [Immediate]public IfcSectionModulusMeasure MinimumSectionModulusZ; //12
        [Immediate]public IfcSectionModulusMeasure TorsionalSectionModulus; //13
        /// <summary>
        /// CentreOfGravityInX and CentreOfGravityInY fill the last two positions, twenty-two and
        /// twenty-three.
        /// </summary>
        [Immediate]public IfcLengthMeasure CentreOfGravityInX; //14
        [Immediate]public IfcLengthMeasure CentreOfGravityInY; //15

        public IfcStructuralProfileProperties () {}

        /// <summary>
        /// Any change to the inherited attributes or their handling has to be repeated here,
        /// because this method writes them itself instead of delegating.
        /// </summary>
        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (ProfileName == null) 
                p21File.Write ("$"); 
            else if (ProfileName.IsDerived)
                p21File.Write ("*");
            else 
                 ProfileName.WriteToP21 (p21File); 

            p21File.Write (",");
            // ProfileDefinition is the only entity attribute, so it is the one position written as
            // # plus EIN, for example #12.
            if (ProfileDefinition == null) 
                p21File.Write ("$"); 
            else if (ProfileDefinition.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + ProfileDefinition.EIN); 

            p21File.Write (",");
            // The five general attributes from PhysicalWeight to CrossSectionArea fill positions
            // three to seven. They are declared outside this class but are written here, between
            // the profile attributes and the structural ones.
            if (PhysicalWeight == null) 
                p21File.Write ("$"); 
            else if (PhysicalWeight.IsDerived)
                p21File.Write ("*");
            else 
                 PhysicalWeight.WriteToP21 (p21File); 

            p21File.Write (",");
            if (Perimeter == null) 
                p21File.Write ("$"); 
            else if (Perimeter.IsDerived)
                p21File.Write ("*");
            else 
                 Perimeter.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MinimumPlateThickness == null) 
                p21File.Write ("$"); 
            else if (MinimumPlateThickness.IsDerived)
                p21File.Write ("*");
            else 
                 MinimumPlateThickness.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MaximumPlateThickness == null) 
                p21File.Write ("$"); 
            else if (MaximumPlateThickness.IsDerived)
                p21File.Write ("*");
            else 
                 MaximumPlateThickness.WriteToP21 (p21File); 

            p21File.Write (",");
            if (CrossSectionArea == null) 
                p21File.Write ("$"); 
            else if (CrossSectionArea.IsDerived)
                p21File.Write ("*");
            else 
                 CrossSectionArea.WriteToP21 (p21File); 

            // From here on each field declared in this class is written in declaration order,
            // starting with TorsionalConstantX at position eight.
            p21File.Write (",");
            if (TorsionalConstantX == null) 
                p21File.Write ("$"); 
            else if (TorsionalConstantX.IsDerived)
                p21File.Write ("*");
            else 
                 TorsionalConstantX.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MomentOfInertiaYZ == null) 
                p21File.Write ("$"); 
            else if (MomentOfInertiaYZ.IsDerived)
                p21File.Write ("*");
            else 
                 MomentOfInertiaYZ.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MomentOfInertiaY == null) 
                p21File.Write ("$"); 
            else if (MomentOfInertiaY.IsDerived)
                p21File.Write ("*");
            else 
                 MomentOfInertiaY.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MomentOfInertiaZ == null) 
                p21File.Write ("$"); 
            else if (MomentOfInertiaZ.IsDerived)
                p21File.Write ("*");
            else 
                 MomentOfInertiaZ.WriteToP21 (p21File); 

            p21File.Write (",");
            if (WarpingConstant == null) 
                p21File.Write ("$"); 
            else if (WarpingConstant.IsDerived)
                p21File.Write ("*");
            else 
                 WarpingConstant.WriteToP21 (p21File); 

            // ShearCentreZ comes before ShearCentreY, matching the field order rather than the
            // axis order.
            p21File.Write (",");
            if (ShearCentreZ == null) 
                p21File.Write ("$"); 
            else if (ShearCentreZ.IsDerived)
                p21File.Write ("*");
            else 
                 ShearCentreZ.WriteToP21 (p21File); 

            p21File.Write (",");
            if (ShearCentreY == null) 
                p21File.Write ("$"); 
            else if (ShearCentreY.IsDerived)
                p21File.Write ("*");
            else 
                 ShearCentreY.WriteToP21 (p21File); 

            p21File.Write (",");
            if (ShearDeformationAreaZ == null) 
                p21File.Write ("$"); 
            else if (ShearDeformationAreaZ.IsDerived)
                p21File.Write ("*");
            else 
                 ShearDeformationAreaZ.WriteToP21 (p21File); 

            p21File.Write (",");
            if (ShearDeformationAreaY == null) 
                p21File.Write ("$"); 
            else if (ShearDeformationAreaY.IsDerived)
                p21File.Write ("*");
            else 
                 ShearDeformationAreaY.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MaximumSectionModulusY == null) 
                p21File.Write ("$"); 
            else if (MaximumSectionModulusY.IsDerived)
                p21File.Write ("*");
            else 
                 MaximumSectionModulusY.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MinimumSectionModulusY == null) 
                p21File.Write ("$"); 
            else if (MinimumSectionModulusY.IsDerived)
                p21File.Write ("*");
            else 
                 MinimumSectionModulusY.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MaximumSectionModulusZ == null) 
                p21File.Write ("$"); 
            else if (MaximumSectionModulusZ.IsDerived)
                p21File.Write ("*");
            else 
                 MaximumSectionModulusZ.WriteToP21 (p21File); 

            p21File.Write (",");
            if (MinimumSectionModulusZ == null) 
                p21File.Write ("$"); 
            else if (MinimumSectionModulusZ.IsDerived)
                p21File.Write ("*");
            else 
                 MinimumSectionModulusZ.WriteToP21 (p21File); 

            p21File.Write (",");
            if (TorsionalSectionModulus == null) 
                p21File.Write ("$"); 
            else if (TorsionalSectionModulus.IsDerived)
                p21File.Write ("*");
            else 
                 TorsionalSectionModulus.WriteToP21 (p21File); 

            p21File.Write (",");
            if (CentreOfGravityInX == null) 
                p21File.Write ("$"); 
            else if (CentreOfGravityInX.IsDerived)
                p21File.Write ("*");
            else 
                 CentreOfGravityInX.WriteToP21 (p21File); 

            p21File.Write (",");
            if (CentreOfGravityInY == null) 
                p21File.Write ("$"); 
            else if (CentreOfGravityInY.IsDerived)
                p21File.Write ("*");
            else 
                 CentreOfGravityInY.WriteToP21 (p21File); 

            // Example: an instance with every attribute null writes IFCSTRUCTURALPROFILEPROPERTIES
            // and, inside the parentheses, twenty-three $ signs separated by twenty-two commas.
            // Setting ProfileDefinition to EIN 12 changes only the second of them, to #12.
            p21File.Write (")");
        }

    } // end IfcStructuralProfileProperties



} // end namespace IFC2X3
