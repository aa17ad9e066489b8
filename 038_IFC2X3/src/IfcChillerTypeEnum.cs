using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcChillerTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcChillerTypeEnum : ENUMERATION
    {
        public static readonly IfcChillerTypeEnum AIRCOOLED = new IfcChillerTypeEnum("AIRCOOLED");
        public static readonly IfcChillerTypeEnum WATERCOOLED = new IfcChillerTypeEnum("WATERCOOLED");
        public static readonly IfcChillerTypeEnum HEATRECOVERY = new IfcChillerTypeEnum("HEATRECOVERY");
        public static readonly IfcChillerTypeEnum USERDEFINED = new IfcChillerTypeEnum("USERDEFINED");
        public static readonly IfcChillerTypeEnum NOTDEFINED = new IfcChillerTypeEnum("NOTDEFINED");

        private IfcChillerTypeEnum(string value) : base(value) { }
    }
}
