using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFilterTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcFilterTypeEnum : ENUMERATION
    {
        public static readonly IfcFilterTypeEnum AIRPARTICLEFILTER = new IfcFilterTypeEnum("AIRPARTICLEFILTER");
        public static readonly IfcFilterTypeEnum ODORFILTER = new IfcFilterTypeEnum("ODORFILTER");
        public static readonly IfcFilterTypeEnum OILFILTER = new IfcFilterTypeEnum("OILFILTER");
        public static readonly IfcFilterTypeEnum STRAINER = new IfcFilterTypeEnum("STRAINER");
        public static readonly IfcFilterTypeEnum WATERFILTER = new IfcFilterTypeEnum("WATERFILTER");
        public static readonly IfcFilterTypeEnum USERDEFINED = new IfcFilterTypeEnum("USERDEFINED");
        public static readonly IfcFilterTypeEnum NOTDEFINED = new IfcFilterTypeEnum("NOTDEFINED");

        private IfcFilterTypeEnum(string value) : base(value) { }
    }
}
