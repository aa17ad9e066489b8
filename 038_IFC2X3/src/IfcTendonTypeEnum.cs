using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTendonTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcTendonTypeEnum : ENUMERATION
    {
        public static readonly IfcTendonTypeEnum STRAND = new IfcTendonTypeEnum("STRAND");
        public static readonly IfcTendonTypeEnum WIRE = new IfcTendonTypeEnum("WIRE");
        public static readonly IfcTendonTypeEnum BAR = new IfcTendonTypeEnum("BAR");
        public static readonly IfcTendonTypeEnum COATED = new IfcTendonTypeEnum("COATED");
        public static readonly IfcTendonTypeEnum USERDEFINED = new IfcTendonTypeEnum("USERDEFINED");
        public static readonly IfcTendonTypeEnum NOTDEFINED = new IfcTendonTypeEnum("NOTDEFINED");

        private IfcTendonTypeEnum(string value) : base(value) { }
    }
}
