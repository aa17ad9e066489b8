using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcClassificationNotationSelect: every field shares offset 0, so Value and the typed
    /// fields are views of the one chosen alternative.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcClassificationNotationSelect 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcClassificationNotation AIfcClassificationNotation; 
        [FieldOffset(0)] 
        public IFC2X3.IfcClassificationReference AIfcClassificationReference; 

        public void WriteToP21(StreamWriter writer) 
        { 
            IfcSelect.WriteToP21(Value, writer);
        } 
    } 
} 
