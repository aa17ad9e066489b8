using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcSimpleValue: every field shares offset 0, so Value and the typed fields are views
    /// of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcSimpleValue 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcInteger AIfcInteger; 
        [FieldOffset(0)] 
        public IFC2X3.IfcReal AIfcReal; 
        [FieldOffset(0)] 
        public IFC2X3.IfcBoolean AIfcBoolean; 
        [FieldOffset(0)] 
        public IFC2X3.IfcIdentifier AIfcIdentifier; 
        [FieldOffset(0)] 
        public IFC2X3.IfcText AIfcText; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLabel AIfcLabel; 
        [FieldOffset(0)] 
        public IFC2X3.IfcLogical AIfcLogical; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
