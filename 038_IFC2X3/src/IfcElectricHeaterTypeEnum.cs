using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricHeaterTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcElectricHeaterTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricHeaterTypeEnum ELECTRICPOINTHEATER = new IfcElectricHeaterTypeEnum("ELECTRICPOINTHEATER");
        public static readonly IfcElectricHeaterTypeEnum ELECTRICCABLEHEATER = new IfcElectricHeaterTypeEnum("ELECTRICCABLEHEATER");
        public static readonly IfcElectricHeaterTypeEnum ELECTRICMATHEATER = new IfcElectricHeaterTypeEnum("ELECTRICMATHEATER");
        public static readonly IfcElectricHeaterTypeEnum USERDEFINED = new IfcElectricHeaterTypeEnum("USERDEFINED");
        public static readonly IfcElectricHeaterTypeEnum NOTDEFINED = new IfcElectricHeaterTypeEnum("NOTDEFINED");

        private IfcElectricHeaterTypeEnum(string value) : base(value) { }
    }
}
