/*
 * Holds the thirty unit kinds of IfcUnitEnum, one static field each. Outside code cannot add
 * values because the class is sealed and its only constructor is private. The list ends with
 * USERDEFINED and has no NOTDEFINED entry.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcUnitEnum: each value is one shared instance, written as .VALUE. and read back
    /// by that name.
    /// </summary>
    public sealed class IfcUnitEnum : ENUMERATION
    {
        /// <summary>
        /// The string handed to the base constructor is the exact spelling of the value, so
        /// ABSORBEDDOSEUNIT is written as .ABSORBEDDOSEUNIT. Renaming the field alone leaves that
        /// text unchanged.
        /// </summary>
        public static readonly IfcUnitEnum ABSORBEDDOSEUNIT = new("ABSORBEDDOSEUNIT");
        public static readonly IfcUnitEnum AMOUNTOFSUBSTANCEUNIT = new("AMOUNTOFSUBSTANCEUNIT");
        public static readonly IfcUnitEnum AREAUNIT = new("AREAUNIT");
        public static readonly IfcUnitEnum DOSEEQUIVALENTUNIT = new("DOSEEQUIVALENTUNIT");
        public static readonly IfcUnitEnum ELECTRICCAPACITANCEUNIT = new("ELECTRICCAPACITANCEUNIT");
        public static readonly IfcUnitEnum ELECTRICCHARGEUNIT = new("ELECTRICCHARGEUNIT");
        public static readonly IfcUnitEnum ELECTRICCONDUCTANCEUNIT = new("ELECTRICCONDUCTANCEUNIT");
        public static readonly IfcUnitEnum ELECTRICCURRENTUNIT = new("ELECTRICCURRENTUNIT");
        public static readonly IfcUnitEnum ELECTRICRESISTANCEUNIT = new("ELECTRICRESISTANCEUNIT");
        public static readonly IfcUnitEnum ELECTRICVOLTAGEUNIT = new("ELECTRICVOLTAGEUNIT");
        public static readonly IfcUnitEnum ENERGYUNIT = new("ENERGYUNIT");
        public static readonly IfcUnitEnum FORCEUNIT = new("FORCEUNIT");
        public static readonly IfcUnitEnum FREQUENCYUNIT = new("FREQUENCYUNIT");
        public static readonly IfcUnitEnum ILLUMINANCEUNIT = new("ILLUMINANCEUNIT");
        public static readonly IfcUnitEnum INDUCTANCEUNIT = new("INDUCTANCEUNIT");
        /// <summary>
        /// The order of these fields sets only the order in which they are initialized. The base
        /// constructor gets no index or position, just the name.
        /// </summary>
        public static readonly IfcUnitEnum LENGTHUNIT = new("LENGTHUNIT");
        public static readonly IfcUnitEnum LUMINOUSFLUXUNIT = new("LUMINOUSFLUXUNIT");
        public static readonly IfcUnitEnum LUMINOUSINTENSITYUNIT = new("LUMINOUSINTENSITYUNIT");
        public static readonly IfcUnitEnum MAGNETICFLUXDENSITYUNIT = new("MAGNETICFLUXDENSITYUNIT");
        public static readonly IfcUnitEnum MAGNETICFLUXUNIT = new("MAGNETICFLUXUNIT");
        public static readonly IfcUnitEnum MASSUNIT = new("MASSUNIT");
        public static readonly IfcUnitEnum PLANEANGLEUNIT = new("PLANEANGLEUNIT");
        public static readonly IfcUnitEnum POWERUNIT = new("POWERUNIT");
        public static readonly IfcUnitEnum PRESSUREUNIT = new("PRESSUREUNIT");
        public static readonly IfcUnitEnum RADIOACTIVITYUNIT = new("RADIOACTIVITYUNIT");
        public static readonly IfcUnitEnum SOLIDANGLEUNIT = new("SOLIDANGLEUNIT");
        public static readonly IfcUnitEnum THERMODYNAMICTEMPERATUREUNIT = new("THERMODYNAMICTEMPERATUREUNIT");
        public static readonly IfcUnitEnum TIMEUNIT = new("TIMEUNIT");
        public static readonly IfcUnitEnum VOLUMEUNIT = new("VOLUMEUNIT");
        /// <summary>
        /// USERDEFINED is the last value. A new unit kind goes in as another field of the same
        /// form, with its name given once as the identifier and once as the string.
        /// </summary>
        public static readonly IfcUnitEnum USERDEFINED = new("USERDEFINED");

        /// <summary>
        /// Only the field initializers above call this, and they run before any of the fields is
        /// first read.
        /// </summary>
        private IfcUnitEnum(string value) : base(value) { }
    }
}
