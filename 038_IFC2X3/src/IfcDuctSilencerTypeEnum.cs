using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDuctSilencerTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcDuctSilencerTypeEnum : ENUMERATION
    {
        public static readonly IfcDuctSilencerTypeEnum FLATOVAL = new("FLATOVAL");
        public static readonly IfcDuctSilencerTypeEnum RECTANGULAR = new("RECTANGULAR");
        public static readonly IfcDuctSilencerTypeEnum ROUND = new("ROUND");
        public static readonly IfcDuctSilencerTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDuctSilencerTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcDuctSilencerTypeEnum(string value) : base(value) { }
    }
}
