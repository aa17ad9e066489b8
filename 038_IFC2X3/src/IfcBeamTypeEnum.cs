using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcBeamTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcBeamTypeEnum : ENUMERATION
    {
        public static readonly IfcBeamTypeEnum BEAM = new IfcBeamTypeEnum("BEAM");
        public static readonly IfcBeamTypeEnum JOIST = new IfcBeamTypeEnum("JOIST");
        public static readonly IfcBeamTypeEnum LINTEL = new IfcBeamTypeEnum("LINTEL");
        public static readonly IfcBeamTypeEnum T_BEAM = new IfcBeamTypeEnum("T_BEAM");
        public static readonly IfcBeamTypeEnum USERDEFINED = new IfcBeamTypeEnum("USERDEFINED");
        public static readonly IfcBeamTypeEnum NOTDEFINED = new IfcBeamTypeEnum("NOTDEFINED");

        private IfcBeamTypeEnum(string value) : base(value) { }
    }
}
