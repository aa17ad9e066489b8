using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTransformerTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcTransformerTypeEnum : ENUMERATION
    {
        public static readonly IfcTransformerTypeEnum CURRENT = new IfcTransformerTypeEnum("CURRENT");
        public static readonly IfcTransformerTypeEnum FREQUENCY = new IfcTransformerTypeEnum("FREQUENCY");
        public static readonly IfcTransformerTypeEnum VOLTAGE = new IfcTransformerTypeEnum("VOLTAGE");
        public static readonly IfcTransformerTypeEnum USERDEFINED = new IfcTransformerTypeEnum("USERDEFINED");
        public static readonly IfcTransformerTypeEnum NOTDEFINED = new IfcTransformerTypeEnum("NOTDEFINED");

        private IfcTransformerTypeEnum(string value) : base(value) { }
    }
}
