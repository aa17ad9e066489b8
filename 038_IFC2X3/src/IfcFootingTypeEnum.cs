using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFootingTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcFootingTypeEnum : ENUMERATION
    {
        public static readonly IfcFootingTypeEnum FOOTING_BEAM = new("FOOTING_BEAM");
        public static readonly IfcFootingTypeEnum PAD_FOOTING = new("PAD_FOOTING");
        public static readonly IfcFootingTypeEnum PILE_CAP = new("PILE_CAP");
        public static readonly IfcFootingTypeEnum STRIP_FOOTING = new("STRIP_FOOTING");
        public static readonly IfcFootingTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcFootingTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcFootingTypeEnum(string value) : base(value) { }
    }
}
