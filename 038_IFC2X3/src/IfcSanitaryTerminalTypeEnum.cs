using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSanitaryTerminalTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcSanitaryTerminalTypeEnum : ENUMERATION
    {
        public static readonly IfcSanitaryTerminalTypeEnum BATH = new IfcSanitaryTerminalTypeEnum("BATH");
        public static readonly IfcSanitaryTerminalTypeEnum BIDET = new IfcSanitaryTerminalTypeEnum("BIDET");
        public static readonly IfcSanitaryTerminalTypeEnum CISTERN = new IfcSanitaryTerminalTypeEnum("CISTERN");
        public static readonly IfcSanitaryTerminalTypeEnum SHOWER = new IfcSanitaryTerminalTypeEnum("SHOWER");
        public static readonly IfcSanitaryTerminalTypeEnum SINK = new IfcSanitaryTerminalTypeEnum("SINK");
        public static readonly IfcSanitaryTerminalTypeEnum SANITARYFOUNTAIN = new IfcSanitaryTerminalTypeEnum("SANITARYFOUNTAIN");
        public static readonly IfcSanitaryTerminalTypeEnum TOILETPAN = new IfcSanitaryTerminalTypeEnum("TOILETPAN");
        public static readonly IfcSanitaryTerminalTypeEnum URINAL = new IfcSanitaryTerminalTypeEnum("URINAL");
        public static readonly IfcSanitaryTerminalTypeEnum WASHHANDBASIN = new IfcSanitaryTerminalTypeEnum("WASHHANDBASIN");
        public static readonly IfcSanitaryTerminalTypeEnum WCSEAT = new IfcSanitaryTerminalTypeEnum("WCSEAT");
        public static readonly IfcSanitaryTerminalTypeEnum USERDEFINED = new IfcSanitaryTerminalTypeEnum("USERDEFINED");
        public static readonly IfcSanitaryTerminalTypeEnum NOTDEFINED = new IfcSanitaryTerminalTypeEnum("NOTDEFINED");

        private IfcSanitaryTerminalTypeEnum(string value) : base(value) { }
    }
}
