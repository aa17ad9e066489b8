/*
 * Keeps a select value in one shared reference slot and serializes it to P21 text, with "$" for
 * null and "#" references for instances.
 */
using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcSymbolStyleSelect 
    { 
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcColour AIfcColour; 

        public void WriteToP21(StreamWriter writer) 
        { 
            if (Value != null) 
            {
                if (Value is P21Instance) 
                { 
                    var i = Value as P21Instance; 
                    writer.Write("#" + i.EIN.ToString()); 
                } 
                else 
                {
                    // For example, a non-instance value whose type is named Abc is written as ABC(
                    // followed by its own output, then a closing parenthesis.
                    writer.Write(Value.GetType().Name.ToUpper() + "(");
                    Value.WriteToP21(writer);
                    writer.Write(")"); 
                } 
            } 
            else
                writer.Write("$"); 
        } 
    } 
} 
