using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFilterTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcFilterTypeEnum : ENUMERATION
    {
        public static readonly IfcFilterTypeEnum AIRPARTICLEFILTER = new("AIRPARTICLEFILTER");
        public static readonly IfcFilterTypeEnum ODORFILTER = new("ODORFILTER");
        public static readonly IfcFilterTypeEnum OILFILTER = new("OILFILTER");
        public static readonly IfcFilterTypeEnum STRAINER = new("STRAINER");
        public static readonly IfcFilterTypeEnum WATERFILTER = new("WATERFILTER");
        public static readonly IfcFilterTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcFilterTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcFilterTypeEnum(string value) : base(value) { }
    }
}
