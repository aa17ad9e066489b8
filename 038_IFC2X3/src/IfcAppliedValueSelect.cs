using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcAppliedValueSelect: every field shares offset 0, so Value and the typed fields are
    /// views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcAppliedValueSelect 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcRatioMeasure AIfcRatioMeasure; 
        [FieldOffset(0)] 
        public IFC2X3.IfcMeasureWithUnit AIfcMeasureWithUnit; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
