/*
 * Closed set of seventeen named values: each public field holds the one instance built for its
 * name when the class is first used, and the private constructor stops code outside the class from
 * making more, so these fields are the whole range.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCompressorTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcCompressorTypeEnum : ENUMERATION
    {
        /// <summary>
        /// The string handed to the base is the value's text, so it must match the field name
        /// letter for letter; a slip there changes the text while the C# name still looks right.
        /// </summary>
        public static readonly IfcCompressorTypeEnum DYNAMIC = new("DYNAMIC");
        public static readonly IfcCompressorTypeEnum RECIPROCATING = new("RECIPROCATING");
        public static readonly IfcCompressorTypeEnum ROTARY = new("ROTARY");
        public static readonly IfcCompressorTypeEnum SCROLL = new("SCROLL");
        public static readonly IfcCompressorTypeEnum TROCHOIDAL = new("TROCHOIDAL");
        public static readonly IfcCompressorTypeEnum SINGLESTAGE = new("SINGLESTAGE");
        public static readonly IfcCompressorTypeEnum BOOSTER = new("BOOSTER");
        public static readonly IfcCompressorTypeEnum OPENTYPE = new("OPENTYPE");
        public static readonly IfcCompressorTypeEnum HERMETIC = new("HERMETIC");
        public static readonly IfcCompressorTypeEnum SEMIHERMETIC = new("SEMIHERMETIC");
        public static readonly IfcCompressorTypeEnum WELDEDSHELLHERMETIC = new("WELDEDSHELLHERMETIC");
        public static readonly IfcCompressorTypeEnum ROLLINGPISTON = new("ROLLINGPISTON");
        public static readonly IfcCompressorTypeEnum ROTARYVANE = new("ROTARYVANE");
        public static readonly IfcCompressorTypeEnum SINGLESCREW = new("SINGLESCREW");
        public static readonly IfcCompressorTypeEnum TWINSCREW = new("TWINSCREW");
        public static readonly IfcCompressorTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCompressorTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcCompressorTypeEnum(string value) : base(value) { }
    }
}
