using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcMetricValueSelect: every field shares offset 0, so Value and the typed fields are
    /// views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcMetricValueSelect 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcDateTimeSelect AIfcDateTimeSelect; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMeasureWithUnit AIfcMeasureWithUnit; 
        [FieldOffset(0)] 
        public IFC2X3.IfcTable AIfcTable; 
        [FieldOffset(0)] 
        public IFC2X3.IfcText AIfcText; 
        [FieldOffset(0)] 
        public IFC2X3.IfcTimeSeries AIfcTimeSeries; 
        [FieldOffset(0)] 
        public IFC2X3.IfcCostValue AIfcCostValue; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
