using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStackTerminalTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcStackTerminalTypeEnum : ENUMERATION
    {
        public static readonly IfcStackTerminalTypeEnum BIRDCAGE = new("BIRDCAGE");
        public static readonly IfcStackTerminalTypeEnum COWL = new("COWL");
        public static readonly IfcStackTerminalTypeEnum RAINWATERHOPPER = new("RAINWATERHOPPER");
        public static readonly IfcStackTerminalTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcStackTerminalTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcStackTerminalTypeEnum(string value) : base(value) { }
    }
}
