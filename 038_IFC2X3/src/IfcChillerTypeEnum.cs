using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcChillerTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcChillerTypeEnum : ENUMERATION
    {
        public static readonly IfcChillerTypeEnum AIRCOOLED = new("AIRCOOLED");
        public static readonly IfcChillerTypeEnum WATERCOOLED = new("WATERCOOLED");
        public static readonly IfcChillerTypeEnum HEATRECOVERY = new("HEATRECOVERY");
        public static readonly IfcChillerTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcChillerTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcChillerTypeEnum(string value) : base(value) { }
    }
}
