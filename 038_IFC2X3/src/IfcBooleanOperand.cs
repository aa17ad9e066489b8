using System;
using System.IO;
using EbInstanceModel;
using System.Runtime.InteropServices;

namespace IFC2X3
{
    
    /// <summary>
    /// Select IfcBooleanOperand: every field shares offset 0, so Value and the typed fields are views of the one
    /// chosen alternative.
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
            // No alternative chosen: "$".
            if (Value != null) 
            {
                if (Value is P21Instance) 
                { 
                    var i = Value as P21Instance; 
                    // An entity is written as a reference to its own record.
                    writer.Write("#" + i.EIN.ToString()); 
                } 
                else 
                {
                    // A value is written typed, e.g. IFCLABEL('x'), so a reader knows its type.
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
