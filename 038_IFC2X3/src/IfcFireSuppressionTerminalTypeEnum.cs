using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFireSuppressionTerminalTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcFireSuppressionTerminalTypeEnum : ENUMERATION
    {
        public static readonly IfcFireSuppressionTerminalTypeEnum BREECHINGINLET = new IfcFireSuppressionTerminalTypeEnum("BREECHINGINLET");
        public static readonly IfcFireSuppressionTerminalTypeEnum FIREHYDRANT = new IfcFireSuppressionTerminalTypeEnum("FIREHYDRANT");
        public static readonly IfcFireSuppressionTerminalTypeEnum HOSEREEL = new IfcFireSuppressionTerminalTypeEnum("HOSEREEL");
        public static readonly IfcFireSuppressionTerminalTypeEnum SPRINKLER = new IfcFireSuppressionTerminalTypeEnum("SPRINKLER");
        public static readonly IfcFireSuppressionTerminalTypeEnum SPRINKLERDEFLECTOR = new IfcFireSuppressionTerminalTypeEnum("SPRINKLERDEFLECTOR");
        public static readonly IfcFireSuppressionTerminalTypeEnum USERDEFINED = new IfcFireSuppressionTerminalTypeEnum("USERDEFINED");
        public static readonly IfcFireSuppressionTerminalTypeEnum NOTDEFINED = new IfcFireSuppressionTerminalTypeEnum("NOTDEFINED");

        private IfcFireSuppressionTerminalTypeEnum(string value) : base(value) { }
    }
}
