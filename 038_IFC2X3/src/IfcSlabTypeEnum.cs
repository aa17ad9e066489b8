using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSlabTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcSlabTypeEnum : ENUMERATION
    {
        public static readonly IfcSlabTypeEnum FLOOR = new("FLOOR");
        public static readonly IfcSlabTypeEnum ROOF = new("ROOF");
        public static readonly IfcSlabTypeEnum LANDING = new("LANDING");
        public static readonly IfcSlabTypeEnum BASESLAB = new("BASESLAB");
        public static readonly IfcSlabTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcSlabTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSlabTypeEnum(string value) : base(value) { }
    }
}
