using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFootingTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcFootingTypeEnum : ENUMERATION
    {
        public static readonly IfcFootingTypeEnum FOOTING_BEAM = new IfcFootingTypeEnum("FOOTING_BEAM");
        public static readonly IfcFootingTypeEnum PAD_FOOTING = new IfcFootingTypeEnum("PAD_FOOTING");
        public static readonly IfcFootingTypeEnum PILE_CAP = new IfcFootingTypeEnum("PILE_CAP");
        public static readonly IfcFootingTypeEnum STRIP_FOOTING = new IfcFootingTypeEnum("STRIP_FOOTING");
        public static readonly IfcFootingTypeEnum USERDEFINED = new IfcFootingTypeEnum("USERDEFINED");
        public static readonly IfcFootingTypeEnum NOTDEFINED = new IfcFootingTypeEnum("NOTDEFINED");

        private IfcFootingTypeEnum(string value) : base(value) { }
    }
}
