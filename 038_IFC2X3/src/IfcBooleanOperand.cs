using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcBooleanOperand: every field shares offset 0, so Value and the typed fields are
    /// views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcBooleanOperand 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcSolidModel AIfcSolidModel; 
        [FieldOffset(0)] 
        public IFC2X3.IfcHalfSpaceSolid AIfcHalfSpaceSolid; 
        [FieldOffset(0)] 
        public IFC2X3.IfcBooleanResult AIfcBooleanResult; 
        [FieldOffset(0)] 
        public IFC2X3.IfcCsgPrimitive3D AIfcCsgPrimitive3D; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
