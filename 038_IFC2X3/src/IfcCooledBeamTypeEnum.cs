using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCooledBeamTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcCooledBeamTypeEnum : ENUMERATION
    {
        public static readonly IfcCooledBeamTypeEnum ACTIVE = new("ACTIVE");
        public static readonly IfcCooledBeamTypeEnum PASSIVE = new("PASSIVE");
        public static readonly IfcCooledBeamTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCooledBeamTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcCooledBeamTypeEnum(string value) : base(value) { }
    }
}
