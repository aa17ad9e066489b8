/*
 * Holds one of fifteen measure values in a select struct whose typed fields all alias a single
 * reference, and writes it by passing that reference to IfcSelect.WriteToP21. Assigning through
 * any typed field replaces Value, and only Value reaches the writer, so the output does not depend
 * on which field was used to set the choice.
 */
using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcMeasureValue: every field shares offset 0, so Value and the typed fields are views
    /// of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcMeasureValue 
    { 
        /// <summary>
        /// Value is the untyped view used for writing; a default-constructed struct leaves it null.
        /// </summary>
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        /// <summary>
        /// Reading a typed field returns the same reference with that field's static type, with no
        /// runtime check, so test Value's actual type before using a typed view.
        /// </summary>
        [FieldOffset(0)] 
        public IFC2X3.IfcVolumeMeasure AIfcVolumeMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcTimeMeasure AIfcTimeMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcThermodynamicTemperatureMeasure AIfcThermodynamicTemperatureMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPositiveRatioMeasure AIfcPositiveRatioMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcRatioMeasure AIfcRatioMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPositivePlaneAngleMeasure AIfcPositivePlaneAngleMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPlaneAngleMeasure AIfcPlaneAngleMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcParameterValue AIfcParameterValue; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMassMeasure AIfcMassMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcPositiveLengthMeasure AIfcPositiveLengthMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLengthMeasure AIfcLengthMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcElectricCurrentMeasure AIfcElectricCurrentMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcCountMeasure AIfcCountMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcAreaMeasure AIfcAreaMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcNormalisedRatioMeasure AIfcNormalisedRatioMeasure; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
