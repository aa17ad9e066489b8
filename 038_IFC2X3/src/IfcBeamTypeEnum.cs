using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcBeamTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcBeamTypeEnum : ENUMERATION
    {
        public static readonly IfcBeamTypeEnum BEAM = new("BEAM");
        public static readonly IfcBeamTypeEnum JOIST = new("JOIST");
        public static readonly IfcBeamTypeEnum LINTEL = new("LINTEL");
        public static readonly IfcBeamTypeEnum T_BEAM = new("T_BEAM");
        public static readonly IfcBeamTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcBeamTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcBeamTypeEnum(string value) : base(value) { }
    }
}
