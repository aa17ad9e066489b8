using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTransformerTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcTransformerTypeEnum : ENUMERATION
    {
        public static readonly IfcTransformerTypeEnum CURRENT = new("CURRENT");
        public static readonly IfcTransformerTypeEnum FREQUENCY = new("FREQUENCY");
        public static readonly IfcTransformerTypeEnum VOLTAGE = new("VOLTAGE");
        public static readonly IfcTransformerTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcTransformerTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcTransformerTypeEnum(string value) : base(value) { }
    }
}
