using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLightEmissionSourceEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcLightEmissionSourceEnum : ENUMERATION
    {
        public static readonly IfcLightEmissionSourceEnum COMPACTFLUORESCENT = new IfcLightEmissionSourceEnum("COMPACTFLUORESCENT");
        public static readonly IfcLightEmissionSourceEnum FLUORESCENT = new IfcLightEmissionSourceEnum("FLUORESCENT");
        public static readonly IfcLightEmissionSourceEnum HIGHPRESSUREMERCURY = new IfcLightEmissionSourceEnum("HIGHPRESSUREMERCURY");
        public static readonly IfcLightEmissionSourceEnum HIGHPRESSURESODIUM = new IfcLightEmissionSourceEnum("HIGHPRESSURESODIUM");
        public static readonly IfcLightEmissionSourceEnum LIGHTEMITTINGDIODE = new IfcLightEmissionSourceEnum("LIGHTEMITTINGDIODE");
        public static readonly IfcLightEmissionSourceEnum LOWPRESSURESODIUM = new IfcLightEmissionSourceEnum("LOWPRESSURESODIUM");
        public static readonly IfcLightEmissionSourceEnum LOWVOLTAGEHALOGEN = new IfcLightEmissionSourceEnum("LOWVOLTAGEHALOGEN");
        public static readonly IfcLightEmissionSourceEnum MAINVOLTAGEHALOGEN = new IfcLightEmissionSourceEnum("MAINVOLTAGEHALOGEN");
        public static readonly IfcLightEmissionSourceEnum METALHALIDE = new IfcLightEmissionSourceEnum("METALHALIDE");
        public static readonly IfcLightEmissionSourceEnum TUNGSTENFILAMENT = new IfcLightEmissionSourceEnum("TUNGSTENFILAMENT");
        public static readonly IfcLightEmissionSourceEnum NOTDEFINED = new IfcLightEmissionSourceEnum("NOTDEFINED");

        private IfcLightEmissionSourceEnum(string value) : base(value) { }
    }
}
