using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcSurfaceStyleElementSelect: every field shares offset 0, so Value and the typed
    /// fields are views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcSurfaceStyleElementSelect 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSurfaceStyleShading AIfcSurfaceStyleShading; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSurfaceStyleLighting AIfcSurfaceStyleLighting; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSurfaceStyleWithTextures AIfcSurfaceStyleWithTextures; 
        [FieldOffset(0)] 
        public IFC2X3.IfcExternallyDefinedSurfaceStyle AIfcExternallyDefinedSurfaceStyle; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSurfaceStyleRefraction AIfcSurfaceStyleRefraction; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
