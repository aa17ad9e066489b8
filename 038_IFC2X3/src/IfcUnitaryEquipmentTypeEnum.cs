using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcUnitaryEquipmentTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcUnitaryEquipmentTypeEnum : ENUMERATION
    {
        public static readonly IfcUnitaryEquipmentTypeEnum AIRHANDLER = new("AIRHANDLER");
        public static readonly IfcUnitaryEquipmentTypeEnum AIRCONDITIONINGUNIT = new("AIRCONDITIONINGUNIT");
        public static readonly IfcUnitaryEquipmentTypeEnum SPLITSYSTEM = new("SPLITSYSTEM");
        public static readonly IfcUnitaryEquipmentTypeEnum ROOFTOPUNIT = new("ROOFTOPUNIT");
        public static readonly IfcUnitaryEquipmentTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcUnitaryEquipmentTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcUnitaryEquipmentTypeEnum(string value) : base(value) { }
    }
}
