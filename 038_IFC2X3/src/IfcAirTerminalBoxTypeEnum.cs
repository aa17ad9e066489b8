using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAirTerminalBoxTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcAirTerminalBoxTypeEnum : ENUMERATION
    {
        public static readonly IfcAirTerminalBoxTypeEnum CONSTANTFLOW = new("CONSTANTFLOW");
        public static readonly IfcAirTerminalBoxTypeEnum VARIABLEFLOWPRESSUREDEPENDANT = new("VARIABLEFLOWPRESSUREDEPENDANT");
        public static readonly IfcAirTerminalBoxTypeEnum VARIABLEFLOWPRESSUREINDEPENDANT = new("VARIABLEFLOWPRESSUREINDEPENDANT");
        public static readonly IfcAirTerminalBoxTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcAirTerminalBoxTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcAirTerminalBoxTypeEnum(string value) : base(value) { }
    }
}
