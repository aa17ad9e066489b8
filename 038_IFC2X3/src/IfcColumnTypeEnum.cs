using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcColumnTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcColumnTypeEnum : ENUMERATION
    {
        public static readonly IfcColumnTypeEnum COLUMN = new("COLUMN");
        public static readonly IfcColumnTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcColumnTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcColumnTypeEnum(string value) : base(value) { }
    }
}
