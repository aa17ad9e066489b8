/*
 * Gives the sensor-type attribute a closed set of fifteen values. Each static field holds one
 * IfcSensorTypeEnum built from its token. The constructor is private and the class sealed, so no
 * other code can add an instance, and any value a caller holds is one of these fields.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSensorTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcSensorTypeEnum : ENUMERATION
    {
        /// <summary>
        /// The string handed to the base, not the field name, is the token that gets written, so
        /// the two must be spelled alike; here CO2SENSOR becomes .CO2SENSOR. in the output.
        /// </summary>
        public static readonly IfcSensorTypeEnum CO2SENSOR = new("CO2SENSOR");
        public static readonly IfcSensorTypeEnum FIRESENSOR = new("FIRESENSOR");
        public static readonly IfcSensorTypeEnum FLOWSENSOR = new("FLOWSENSOR");
        public static readonly IfcSensorTypeEnum GASSENSOR = new("GASSENSOR");
        public static readonly IfcSensorTypeEnum HEATSENSOR = new("HEATSENSOR");
        public static readonly IfcSensorTypeEnum HUMIDITYSENSOR = new("HUMIDITYSENSOR");
        public static readonly IfcSensorTypeEnum LIGHTSENSOR = new("LIGHTSENSOR");
        public static readonly IfcSensorTypeEnum MOISTURESENSOR = new("MOISTURESENSOR");
        public static readonly IfcSensorTypeEnum MOVEMENTSENSOR = new("MOVEMENTSENSOR");
        public static readonly IfcSensorTypeEnum PRESSURESENSOR = new("PRESSURESENSOR");
        public static readonly IfcSensorTypeEnum SMOKESENSOR = new("SMOKESENSOR");
        public static readonly IfcSensorTypeEnum SOUNDSENSOR = new("SOUNDSENSOR");
        public static readonly IfcSensorTypeEnum TEMPERATURESENSOR = new("TEMPERATURESENSOR");
        public static readonly IfcSensorTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcSensorTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSensorTypeEnum(string value) : base(value) { }
    }
}
