using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcAxis2Placement: every field shares offset 0, so Value and the typed fields are
    /// views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcAxis2Placement 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcAxis2Placement2D AIfcAxis2Placement2D; 
        [FieldOffset(0)] 
        public IFC2X3.IfcAxis2Placement3D AIfcAxis2Placement3D; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
