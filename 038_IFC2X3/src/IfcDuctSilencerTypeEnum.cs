using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDuctSilencerTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDuctSilencerTypeEnum : ENUMERATION
    {
        public static readonly IfcDuctSilencerTypeEnum FLATOVAL = new IfcDuctSilencerTypeEnum("FLATOVAL");
        public static readonly IfcDuctSilencerTypeEnum RECTANGULAR = new IfcDuctSilencerTypeEnum("RECTANGULAR");
        public static readonly IfcDuctSilencerTypeEnum ROUND = new IfcDuctSilencerTypeEnum("ROUND");
        public static readonly IfcDuctSilencerTypeEnum USERDEFINED = new IfcDuctSilencerTypeEnum("USERDEFINED");
        public static readonly IfcDuctSilencerTypeEnum NOTDEFINED = new IfcDuctSilencerTypeEnum("NOTDEFINED");

        private IfcDuctSilencerTypeEnum(string value) : base(value) { }
    }
}
