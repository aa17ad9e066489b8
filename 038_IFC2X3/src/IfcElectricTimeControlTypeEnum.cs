using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricTimeControlTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcElectricTimeControlTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricTimeControlTypeEnum TIMECLOCK = new("TIMECLOCK");
        public static readonly IfcElectricTimeControlTypeEnum TIMEDELAY = new("TIMEDELAY");
        public static readonly IfcElectricTimeControlTypeEnum RELAY = new("RELAY");
        public static readonly IfcElectricTimeControlTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcElectricTimeControlTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcElectricTimeControlTypeEnum(string value) : base(value) { }
    }
}
