using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAirTerminalBoxTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcAirTerminalBoxTypeEnum : ENUMERATION
    {
        public static readonly IfcAirTerminalBoxTypeEnum CONSTANTFLOW = new IfcAirTerminalBoxTypeEnum("CONSTANTFLOW");
        public static readonly IfcAirTerminalBoxTypeEnum VARIABLEFLOWPRESSUREDEPENDANT = new IfcAirTerminalBoxTypeEnum("VARIABLEFLOWPRESSUREDEPENDANT");
        public static readonly IfcAirTerminalBoxTypeEnum VARIABLEFLOWPRESSUREINDEPENDANT = new IfcAirTerminalBoxTypeEnum("VARIABLEFLOWPRESSUREINDEPENDANT");
        public static readonly IfcAirTerminalBoxTypeEnum USERDEFINED = new IfcAirTerminalBoxTypeEnum("USERDEFINED");
        public static readonly IfcAirTerminalBoxTypeEnum NOTDEFINED = new IfcAirTerminalBoxTypeEnum("NOTDEFINED");

        private IfcAirTerminalBoxTypeEnum(string value) : base(value) { }
    }
}
