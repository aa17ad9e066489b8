using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCoolingTowerTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCoolingTowerTypeEnum : ENUMERATION
    {
        public static readonly IfcCoolingTowerTypeEnum NATURALDRAFT = new IfcCoolingTowerTypeEnum("NATURALDRAFT");
        public static readonly IfcCoolingTowerTypeEnum MECHANICALINDUCEDDRAFT = new IfcCoolingTowerTypeEnum("MECHANICALINDUCEDDRAFT");
        public static readonly IfcCoolingTowerTypeEnum MECHANICALFORCEDDRAFT = new IfcCoolingTowerTypeEnum("MECHANICALFORCEDDRAFT");
        public static readonly IfcCoolingTowerTypeEnum USERDEFINED = new IfcCoolingTowerTypeEnum("USERDEFINED");
        public static readonly IfcCoolingTowerTypeEnum NOTDEFINED = new IfcCoolingTowerTypeEnum("NOTDEFINED");

        private IfcCoolingTowerTypeEnum(string value) : base(value) { }
    }
}
