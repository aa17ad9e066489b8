/*
 * Holds one derived measure as a single object reference. Every field overlays it at offset 0, so
 * assigning any typed field also changes Value and every other field. The struct keeps no record
 * of which field was assigned, so a reader must already know the stored kind before reading a
 * typed field. WriteToP21 hands only Value on to IfcSelect.WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcDerivedMeasureValue: every field shares offset 0, so Value and the typed fields
    /// are views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcDerivedMeasureValue 
    { 
        /// <summary>
        /// The untyped view. default(IfcDerivedMeasureValue) leaves it null, as it does every typed
        /// view. Copying the struct copies only this reference, so both copies share one measure
        /// object.
        /// </summary>
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        /// <summary>
        /// The typed views start here, 38 in all. Each reads the same reference as Value, so read
        /// only the view that matches the stored object's type: reading another view does not
        /// convert the object or yield null.
        /// </summary>
        [FieldOffset(0)] 
        public IFC2X3.IfcTimeStamp AIfcTimeStamp; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPressureMeasure AIfcPressureMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPowerMeasure AIfcPowerMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMassDensityMeasure AIfcMassDensityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLinearVelocityMeasure AIfcLinearVelocityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcFrequencyMeasure AIfcFrequencyMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcElectricVoltageMeasure AIfcElectricVoltageMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcDynamicViscosityMeasure AIfcDynamicViscosityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcCompoundPlaneAngleMeasure AIfcCompoundPlaneAngleMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcThermalConductivityMeasure AIfcThermalConductivityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMolecularWeightMeasure AIfcMolecularWeightMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcVaporPermeabilityMeasure AIfcVaporPermeabilityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMoistureDiffusivityMeasure AIfcMoistureDiffusivityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcIsothermalMoistureCapacityMeasure AIfcIsothermalMoistureCapacityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSpecificHeatCapacityMeasure AIfcSpecificHeatCapacityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLuminousFluxMeasure AIfcLuminousFluxMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcForceMeasure AIfcForceMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcTorqueMeasure AIfcTorqueMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLinearForceMeasure AIfcLinearForceMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLinearStiffnessMeasure AIfcLinearStiffnessMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcModulusOfSubgradeReactionMeasure AIfcModulusOfSubgradeReactionMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcModulusOfElasticityMeasure AIfcModulusOfElasticityMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMomentOfInertiaMeasure AIfcMomentOfInertiaMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPlanarForceMeasure AIfcPlanarForceMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcRotationalStiffnessMeasure AIfcRotationalStiffnessMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLinearMomentMeasure AIfcLinearMomentMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLuminousIntensityDistributionMeasure AIfcLuminousIntensityDistributionMeasure; 
        /// <summary>
        /// IfcCurvatureMeasure converts implicitly from double, so sel.AIfcCurvatureMeasure = 0.5
        /// builds a new IfcCurvatureMeasure holding 0.5, and Value then refers to that same object.
        /// </summary>
        [FieldOffset(0)] 
        public IFC2X3.IfcCurvatureMeasure AIfcCurvatureMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMassPerLengthMeasure AIfcMassPerLengthMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcModulusOfLinearSubgradeReactionMeasure AIfcModulusOfLinearSubgradeReactionMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcModulusOfRotationalSubgradeReactionMeasure AIfcModulusOfRotationalSubgradeReactionMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSectionModulusMeasure AIfcSectionModulusMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcThermalExpansionCoefficientMeasure AIfcThermalExpansionCoefficientMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcWarpingConstantMeasure AIfcWarpingConstantMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcWarpingMomentMeasure AIfcWarpingMomentMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcHeatingValueMeasure AIfcHeatingValueMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPHMeasure AIfcPHMeasure; 
        /// <summary>
        /// A new alternative must also sit at FieldOffset(0) and be a reference type, because the
        /// runtime refuses to load a type in which an object reference overlaps a non-reference
        /// field.
        /// </summary>
        [FieldOffset(0)] 
        public IFC2X3.IfcIonConcentrationMeasure AIfcIonConcentrationMeasure; 

        /// <summary>
        /// Whichever view was assigned, the output can depend only on the object itself, since only
        /// Value is passed on.
        /// </summary>
        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
