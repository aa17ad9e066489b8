using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCompressorTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCompressorTypeEnum : ENUMERATION
    {
        public static readonly IfcCompressorTypeEnum DYNAMIC = new IfcCompressorTypeEnum("DYNAMIC");
        public static readonly IfcCompressorTypeEnum RECIPROCATING = new IfcCompressorTypeEnum("RECIPROCATING");
        public static readonly IfcCompressorTypeEnum ROTARY = new IfcCompressorTypeEnum("ROTARY");
        public static readonly IfcCompressorTypeEnum SCROLL = new IfcCompressorTypeEnum("SCROLL");
        public static readonly IfcCompressorTypeEnum TROCHOIDAL = new IfcCompressorTypeEnum("TROCHOIDAL");
        public static readonly IfcCompressorTypeEnum SINGLESTAGE = new IfcCompressorTypeEnum("SINGLESTAGE");
        public static readonly IfcCompressorTypeEnum BOOSTER = new IfcCompressorTypeEnum("BOOSTER");
        public static readonly IfcCompressorTypeEnum OPENTYPE = new IfcCompressorTypeEnum("OPENTYPE");
        public static readonly IfcCompressorTypeEnum HERMETIC = new IfcCompressorTypeEnum("HERMETIC");
        public static readonly IfcCompressorTypeEnum SEMIHERMETIC = new IfcCompressorTypeEnum("SEMIHERMETIC");
        public static readonly IfcCompressorTypeEnum WELDEDSHELLHERMETIC = new IfcCompressorTypeEnum("WELDEDSHELLHERMETIC");
        public static readonly IfcCompressorTypeEnum ROLLINGPISTON = new IfcCompressorTypeEnum("ROLLINGPISTON");
        public static readonly IfcCompressorTypeEnum ROTARYVANE = new IfcCompressorTypeEnum("ROTARYVANE");
        public static readonly IfcCompressorTypeEnum SINGLESCREW = new IfcCompressorTypeEnum("SINGLESCREW");
        public static readonly IfcCompressorTypeEnum TWINSCREW = new IfcCompressorTypeEnum("TWINSCREW");
        public static readonly IfcCompressorTypeEnum USERDEFINED = new IfcCompressorTypeEnum("USERDEFINED");
        public static readonly IfcCompressorTypeEnum NOTDEFINED = new IfcCompressorTypeEnum("NOTDEFINED");

        private IfcCompressorTypeEnum(string value) : base(value) { }
    }
}
