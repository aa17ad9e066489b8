using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTendonTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcTendonTypeEnum : ENUMERATION
    {
        public static readonly IfcTendonTypeEnum STRAND = new("STRAND");
        public static readonly IfcTendonTypeEnum WIRE = new("WIRE");
        public static readonly IfcTendonTypeEnum BAR = new("BAR");
        public static readonly IfcTendonTypeEnum COATED = new("COATED");
        public static readonly IfcTendonTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcTendonTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcTendonTypeEnum(string value) : base(value) { }
    }
}
