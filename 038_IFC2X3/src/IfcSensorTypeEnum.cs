using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSensorTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcSensorTypeEnum : ENUMERATION
    {
        public static readonly IfcSensorTypeEnum CO2SENSOR = new IfcSensorTypeEnum("CO2SENSOR");
        public static readonly IfcSensorTypeEnum FIRESENSOR = new IfcSensorTypeEnum("FIRESENSOR");
        public static readonly IfcSensorTypeEnum FLOWSENSOR = new IfcSensorTypeEnum("FLOWSENSOR");
        public static readonly IfcSensorTypeEnum GASSENSOR = new IfcSensorTypeEnum("GASSENSOR");
        public static readonly IfcSensorTypeEnum HEATSENSOR = new IfcSensorTypeEnum("HEATSENSOR");
        public static readonly IfcSensorTypeEnum HUMIDITYSENSOR = new IfcSensorTypeEnum("HUMIDITYSENSOR");
        public static readonly IfcSensorTypeEnum LIGHTSENSOR = new IfcSensorTypeEnum("LIGHTSENSOR");
        public static readonly IfcSensorTypeEnum MOISTURESENSOR = new IfcSensorTypeEnum("MOISTURESENSOR");
        public static readonly IfcSensorTypeEnum MOVEMENTSENSOR = new IfcSensorTypeEnum("MOVEMENTSENSOR");
        public static readonly IfcSensorTypeEnum PRESSURESENSOR = new IfcSensorTypeEnum("PRESSURESENSOR");
        public static readonly IfcSensorTypeEnum SMOKESENSOR = new IfcSensorTypeEnum("SMOKESENSOR");
        public static readonly IfcSensorTypeEnum SOUNDSENSOR = new IfcSensorTypeEnum("SOUNDSENSOR");
        public static readonly IfcSensorTypeEnum TEMPERATURESENSOR = new IfcSensorTypeEnum("TEMPERATURESENSOR");
        public static readonly IfcSensorTypeEnum USERDEFINED = new IfcSensorTypeEnum("USERDEFINED");
        public static readonly IfcSensorTypeEnum NOTDEFINED = new IfcSensorTypeEnum("NOTDEFINED");

        private IfcSensorTypeEnum(string value) : base(value) { }
    }
}
