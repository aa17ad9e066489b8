/*
 * Lists the thirteen thermal load sources of IfcThermalLoadSourceEnum as static fields. Because
 * the class is sealed and its only constructor is private, no code outside the class can construct
 * further values.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcThermalLoadSourceEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcThermalLoadSourceEnum : ENUMERATION
    {
        /// <summary>
        /// Each field hands its own spelling to the base constructor. That string, not the field
        /// name, is what the base keeps, so a rename must change both together.
        /// </summary>
        public static readonly IfcThermalLoadSourceEnum PEOPLE = new("PEOPLE");
        public static readonly IfcThermalLoadSourceEnum LIGHTING = new("LIGHTING");
        public static readonly IfcThermalLoadSourceEnum EQUIPMENT = new("EQUIPMENT");
        public static readonly IfcThermalLoadSourceEnum VENTILATIONINDOORAIR = new("VENTILATIONINDOORAIR");
        public static readonly IfcThermalLoadSourceEnum VENTILATIONOUTSIDEAIR = new("VENTILATIONOUTSIDEAIR");
        public static readonly IfcThermalLoadSourceEnum RECIRCULATEDAIR = new("RECIRCULATEDAIR");
        public static readonly IfcThermalLoadSourceEnum EXHAUSTAIR = new("EXHAUSTAIR");
        public static readonly IfcThermalLoadSourceEnum AIREXCHANGERATE = new("AIREXCHANGERATE");
        public static readonly IfcThermalLoadSourceEnum DRYBULBTEMPERATURE = new("DRYBULBTEMPERATURE");
        public static readonly IfcThermalLoadSourceEnum RELATIVEHUMIDITY = new("RELATIVEHUMIDITY");
        public static readonly IfcThermalLoadSourceEnum INFILTRATION = new("INFILTRATION");
        public static readonly IfcThermalLoadSourceEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcThermalLoadSourceEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Being private, it is called only by the field initializers above. They run in
        /// declaration order, once, before any of the fields is first read.
        /// </summary>
        private IfcThermalLoadSourceEnum(string value) : base(value) { }
    }
}
