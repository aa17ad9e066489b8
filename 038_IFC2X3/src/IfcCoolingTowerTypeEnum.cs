using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCoolingTowerTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcCoolingTowerTypeEnum : ENUMERATION
    {
        public static readonly IfcCoolingTowerTypeEnum NATURALDRAFT = new("NATURALDRAFT");
        public static readonly IfcCoolingTowerTypeEnum MECHANICALINDUCEDDRAFT = new("MECHANICALINDUCEDDRAFT");
        public static readonly IfcCoolingTowerTypeEnum MECHANICALFORCEDDRAFT = new("MECHANICALFORCEDDRAFT");
        public static readonly IfcCoolingTowerTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCoolingTowerTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcCoolingTowerTypeEnum(string value) : base(value) { }
    }
}
