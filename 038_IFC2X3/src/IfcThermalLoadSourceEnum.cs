using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcThermalLoadSourceEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcThermalLoadSourceEnum : ENUMERATION
    {
        public static readonly IfcThermalLoadSourceEnum PEOPLE = new IfcThermalLoadSourceEnum("PEOPLE");
        public static readonly IfcThermalLoadSourceEnum LIGHTING = new IfcThermalLoadSourceEnum("LIGHTING");
        public static readonly IfcThermalLoadSourceEnum EQUIPMENT = new IfcThermalLoadSourceEnum("EQUIPMENT");
        public static readonly IfcThermalLoadSourceEnum VENTILATIONINDOORAIR = new IfcThermalLoadSourceEnum("VENTILATIONINDOORAIR");
        public static readonly IfcThermalLoadSourceEnum VENTILATIONOUTSIDEAIR = new IfcThermalLoadSourceEnum("VENTILATIONOUTSIDEAIR");
        public static readonly IfcThermalLoadSourceEnum RECIRCULATEDAIR = new IfcThermalLoadSourceEnum("RECIRCULATEDAIR");
        public static readonly IfcThermalLoadSourceEnum EXHAUSTAIR = new IfcThermalLoadSourceEnum("EXHAUSTAIR");
        public static readonly IfcThermalLoadSourceEnum AIREXCHANGERATE = new IfcThermalLoadSourceEnum("AIREXCHANGERATE");
        public static readonly IfcThermalLoadSourceEnum DRYBULBTEMPERATURE = new IfcThermalLoadSourceEnum("DRYBULBTEMPERATURE");
        public static readonly IfcThermalLoadSourceEnum RELATIVEHUMIDITY = new IfcThermalLoadSourceEnum("RELATIVEHUMIDITY");
        public static readonly IfcThermalLoadSourceEnum INFILTRATION = new IfcThermalLoadSourceEnum("INFILTRATION");
        public static readonly IfcThermalLoadSourceEnum USERDEFINED = new IfcThermalLoadSourceEnum("USERDEFINED");
        public static readonly IfcThermalLoadSourceEnum NOTDEFINED = new IfcThermalLoadSourceEnum("NOTDEFINED");

        private IfcThermalLoadSourceEnum(string value) : base(value) { }
    }
}
