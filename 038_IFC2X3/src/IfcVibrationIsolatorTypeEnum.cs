using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcVibrationIsolatorTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcVibrationIsolatorTypeEnum : ENUMERATION
    {
        public static readonly IfcVibrationIsolatorTypeEnum COMPRESSION = new("COMPRESSION");
        public static readonly IfcVibrationIsolatorTypeEnum SPRING = new("SPRING");
        public static readonly IfcVibrationIsolatorTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcVibrationIsolatorTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcVibrationIsolatorTypeEnum(string value) : base(value) { }
    }
}
