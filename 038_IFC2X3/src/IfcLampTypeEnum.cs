using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLampTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcLampTypeEnum : ENUMERATION
    {
        public static readonly IfcLampTypeEnum COMPACTFLUORESCENT = new IfcLampTypeEnum("COMPACTFLUORESCENT");
        public static readonly IfcLampTypeEnum FLUORESCENT = new IfcLampTypeEnum("FLUORESCENT");
        public static readonly IfcLampTypeEnum HIGHPRESSUREMERCURY = new IfcLampTypeEnum("HIGHPRESSUREMERCURY");
        public static readonly IfcLampTypeEnum HIGHPRESSURESODIUM = new IfcLampTypeEnum("HIGHPRESSURESODIUM");
        public static readonly IfcLampTypeEnum METALHALIDE = new IfcLampTypeEnum("METALHALIDE");
        public static readonly IfcLampTypeEnum TUNGSTENFILAMENT = new IfcLampTypeEnum("TUNGSTENFILAMENT");
        public static readonly IfcLampTypeEnum USERDEFINED = new IfcLampTypeEnum("USERDEFINED");
        public static readonly IfcLampTypeEnum NOTDEFINED = new IfcLampTypeEnum("NOTDEFINED");

        private IfcLampTypeEnum(string value) : base(value) { }
    }
}
