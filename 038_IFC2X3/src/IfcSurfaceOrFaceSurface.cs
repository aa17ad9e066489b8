using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcSurfaceOrFaceSurface: every field shares offset 0, so Value and the typed fields
    /// are views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcSurfaceOrFaceSurface 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSurface AIfcSurface; 
        [FieldOffset(0)] 
        public IFC2X3.IfcFaceSurface AIfcFaceSurface; 
        [FieldOffset(0)] 
        public IFC2X3.IfcFaceBasedSurfaceModel AIfcFaceBasedSurfaceModel; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
