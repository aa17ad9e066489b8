using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcGasTerminalTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcGasTerminalTypeEnum : ENUMERATION
    {
        public static readonly IfcGasTerminalTypeEnum GASAPPLIANCE = new IfcGasTerminalTypeEnum("GASAPPLIANCE");
        public static readonly IfcGasTerminalTypeEnum GASBOOSTER = new IfcGasTerminalTypeEnum("GASBOOSTER");
        public static readonly IfcGasTerminalTypeEnum GASBURNER = new IfcGasTerminalTypeEnum("GASBURNER");
        public static readonly IfcGasTerminalTypeEnum USERDEFINED = new IfcGasTerminalTypeEnum("USERDEFINED");
        public static readonly IfcGasTerminalTypeEnum NOTDEFINED = new IfcGasTerminalTypeEnum("NOTDEFINED");

        private IfcGasTerminalTypeEnum(string value) : base(value) { }
    }
}
