/*
 * Defines the lamp kinds as a closed set of eight static instances of a sealed class, each built
 * once by the static initializer and passing a string equal to its field name to the ENUMERATION
 * base.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLampTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcLampTypeEnum : ENUMERATION
    {
        public static readonly IfcLampTypeEnum COMPACTFLUORESCENT = new("COMPACTFLUORESCENT");
        public static readonly IfcLampTypeEnum FLUORESCENT = new("FLUORESCENT");
        public static readonly IfcLampTypeEnum HIGHPRESSUREMERCURY = new("HIGHPRESSUREMERCURY");
        public static readonly IfcLampTypeEnum HIGHPRESSURESODIUM = new("HIGHPRESSURESODIUM");
        public static readonly IfcLampTypeEnum METALHALIDE = new("METALHALIDE");
        public static readonly IfcLampTypeEnum TUNGSTENFILAMENT = new("TUNGSTENFILAMENT");
        public static readonly IfcLampTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcLampTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so no code outside this class can create a value beyond the eight fields above.
        /// </summary>
        private IfcLampTypeEnum(string value) : base(value) { }
    }
}
