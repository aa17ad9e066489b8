using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricGeneratorTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcElectricGeneratorTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricGeneratorTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcElectricGeneratorTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcElectricGeneratorTypeEnum(string value) : base(value) { }
    }
}
