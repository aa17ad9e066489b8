/*
 * Holds eleven light emission source kinds as fixed shared instances, each built from the exact
 * text it carries in a file and handed to ENUMERATION. The list has no USERDEFINED value, so only
 * these eleven names can be chosen.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLightEmissionSourceEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcLightEmissionSourceEnum : ENUMERATION
    {
        public static readonly IfcLightEmissionSourceEnum COMPACTFLUORESCENT = new("COMPACTFLUORESCENT");
        public static readonly IfcLightEmissionSourceEnum FLUORESCENT = new("FLUORESCENT");
        public static readonly IfcLightEmissionSourceEnum HIGHPRESSUREMERCURY = new("HIGHPRESSUREMERCURY");
        public static readonly IfcLightEmissionSourceEnum HIGHPRESSURESODIUM = new("HIGHPRESSURESODIUM");
        public static readonly IfcLightEmissionSourceEnum LIGHTEMITTINGDIODE = new("LIGHTEMITTINGDIODE");
        public static readonly IfcLightEmissionSourceEnum LOWPRESSURESODIUM = new("LOWPRESSURESODIUM");
        public static readonly IfcLightEmissionSourceEnum LOWVOLTAGEHALOGEN = new("LOWVOLTAGEHALOGEN");
        public static readonly IfcLightEmissionSourceEnum MAINVOLTAGEHALOGEN = new("MAINVOLTAGEHALOGEN");
        public static readonly IfcLightEmissionSourceEnum METALHALIDE = new("METALHALIDE");
        public static readonly IfcLightEmissionSourceEnum TUNGSTENFILAMENT = new("TUNGSTENFILAMENT");
        /// <summary>
        /// NOTDEFINED is an ordinary value here, built like the others; nothing in this class
        /// treats it apart.
        /// </summary>
        public static readonly IfcLightEmissionSourceEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so no kind beyond the eleven fields can be made outside the class.
        /// </summary>
        private IfcLightEmissionSourceEnum(string value) : base(value) { }
    }
}
