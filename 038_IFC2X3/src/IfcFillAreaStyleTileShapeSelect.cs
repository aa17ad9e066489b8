/*
 * Writes a one-slot select value to a P21 stream: null becomes "$", an instance becomes "#" plus
 * its EIN, and any other value is written as its upper-cased type name wrapped around its own
 * output.
 */
using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    [StructLayout(LayoutKind.Explicit)]
    public struct IfcFillAreaStyleTileShapeSelect 
    { 
        /// <summary>
        /// Both fields sit at offset 0, so setting the typed field also sets Value, which
        /// WriteToP21 reads.
        /// </summary>
        [FieldOffset(0)] 
        public EbInstanceModel.P21Base Value; 
        [FieldOffset(0)] 
        public IFC2X3.IfcFillAreaStyleTileSymbolWithStyle AIfcFillAreaStyleTileSymbolWithStyle; 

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
