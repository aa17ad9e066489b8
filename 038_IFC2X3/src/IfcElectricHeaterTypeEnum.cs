using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricHeaterTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcElectricHeaterTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricHeaterTypeEnum ELECTRICPOINTHEATER = new("ELECTRICPOINTHEATER");
        public static readonly IfcElectricHeaterTypeEnum ELECTRICCABLEHEATER = new("ELECTRICCABLEHEATER");
        public static readonly IfcElectricHeaterTypeEnum ELECTRICMATHEATER = new("ELECTRICMATHEATER");
        public static readonly IfcElectricHeaterTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcElectricHeaterTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcElectricHeaterTypeEnum(string value) : base(value) { }
    }
}
