using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcGasTerminalTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcGasTerminalTypeEnum : ENUMERATION
    {
        public static readonly IfcGasTerminalTypeEnum GASAPPLIANCE = new("GASAPPLIANCE");
        public static readonly IfcGasTerminalTypeEnum GASBOOSTER = new("GASBOOSTER");
        public static readonly IfcGasTerminalTypeEnum GASBURNER = new("GASBURNER");
        public static readonly IfcGasTerminalTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcGasTerminalTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcGasTerminalTypeEnum(string value) : base(value) { }
    }
}
