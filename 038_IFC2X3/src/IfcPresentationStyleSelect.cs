using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcPresentationStyleSelect: every field shares offset 0, so Value and the typed
    /// fields are views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcPresentationStyleSelect 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcCurveStyle AIfcCurveStyle; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSymbolStyle AIfcSymbolStyle; 
        [FieldOffset(0)] 
        public IFC2X3.IfcFillAreaStyle AIfcFillAreaStyle; 
        [FieldOffset(0)] 
        public IFC2X3.IfcTextStyle AIfcTextStyle; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSurfaceStyle AIfcSurfaceStyle; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
