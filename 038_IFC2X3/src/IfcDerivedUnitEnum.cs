/*
 * Lists 49 derived-unit kinds as static objects of a sealed class, each made from a string equal
 * to its field name. The list ends with USERDEFINED and has no NOTDEFINED value, so this type
 * offers no value for an unset unit kind. The private constructor keeps code outside the class
 * from creating further values.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDerivedUnitEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcDerivedUnitEnum : ENUMERATION
    {
        /// <summary>
        /// All 49 initializers run together when the type is first initialized. From here to
        /// VOLUMETRICFLOWRATEUNIT the names run in alphabetical order, and that order only sets the
        /// sequence in which the objects are created.
        /// </summary>
        public static readonly IfcDerivedUnitEnum ANGULARVELOCITYUNIT = new("ANGULARVELOCITYUNIT");
        public static readonly IfcDerivedUnitEnum COMPOUNDPLANEANGLEUNIT = new("COMPOUNDPLANEANGLEUNIT");
        public static readonly IfcDerivedUnitEnum DYNAMICVISCOSITYUNIT = new("DYNAMICVISCOSITYUNIT");
        public static readonly IfcDerivedUnitEnum HEATFLUXDENSITYUNIT = new("HEATFLUXDENSITYUNIT");
        public static readonly IfcDerivedUnitEnum INTEGERCOUNTRATEUNIT = new("INTEGERCOUNTRATEUNIT");
        public static readonly IfcDerivedUnitEnum ISOTHERMALMOISTURECAPACITYUNIT = new("ISOTHERMALMOISTURECAPACITYUNIT");
        public static readonly IfcDerivedUnitEnum KINEMATICVISCOSITYUNIT = new("KINEMATICVISCOSITYUNIT");
        public static readonly IfcDerivedUnitEnum LINEARVELOCITYUNIT = new("LINEARVELOCITYUNIT");
        public static readonly IfcDerivedUnitEnum MASSDENSITYUNIT = new("MASSDENSITYUNIT");
        public static readonly IfcDerivedUnitEnum MASSFLOWRATEUNIT = new("MASSFLOWRATEUNIT");
        public static readonly IfcDerivedUnitEnum MOISTUREDIFFUSIVITYUNIT = new("MOISTUREDIFFUSIVITYUNIT");
        /// <summary>
        /// Each string must stay unique within this list, since two fields built from the same text
        /// would be written identically.
        /// </summary>
        public static readonly IfcDerivedUnitEnum MOLECULARWEIGHTUNIT = new("MOLECULARWEIGHTUNIT");
        public static readonly IfcDerivedUnitEnum SPECIFICHEATCAPACITYUNIT = new("SPECIFICHEATCAPACITYUNIT");
        public static readonly IfcDerivedUnitEnum THERMALADMITTANCEUNIT = new("THERMALADMITTANCEUNIT");
        public static readonly IfcDerivedUnitEnum THERMALCONDUCTANCEUNIT = new("THERMALCONDUCTANCEUNIT");
        public static readonly IfcDerivedUnitEnum THERMALRESISTANCEUNIT = new("THERMALRESISTANCEUNIT");
        public static readonly IfcDerivedUnitEnum THERMALTRANSMITTANCEUNIT = new("THERMALTRANSMITTANCEUNIT");
        public static readonly IfcDerivedUnitEnum VAPORPERMEABILITYUNIT = new("VAPORPERMEABILITYUNIT");
        public static readonly IfcDerivedUnitEnum VOLUMETRICFLOWRATEUNIT = new("VOLUMETRICFLOWRATEUNIT");
        /// <summary>
        /// From ROTATIONALFREQUENCYUNIT to MODULUSOFSUBGRADEREACTIONUNIT the names are not in
        /// alphabetical order. Nothing shown depends on position, so a new value can go anywhere in
        /// the list.
        /// </summary>
        public static readonly IfcDerivedUnitEnum ROTATIONALFREQUENCYUNIT = new("ROTATIONALFREQUENCYUNIT");
        public static readonly IfcDerivedUnitEnum TORQUEUNIT = new("TORQUEUNIT");
        public static readonly IfcDerivedUnitEnum MOMENTOFINERTIAUNIT = new("MOMENTOFINERTIAUNIT");
        public static readonly IfcDerivedUnitEnum LINEARMOMENTUNIT = new("LINEARMOMENTUNIT");
        public static readonly IfcDerivedUnitEnum LINEARFORCEUNIT = new("LINEARFORCEUNIT");
        public static readonly IfcDerivedUnitEnum PLANARFORCEUNIT = new("PLANARFORCEUNIT");
        public static readonly IfcDerivedUnitEnum MODULUSOFELASTICITYUNIT = new("MODULUSOFELASTICITYUNIT");
        /// <summary>
        /// MODULUSOFELASTICITYUNIT and SHEARMODULUSUNIT are separate objects built from different
        /// strings.
        /// </summary>
        public static readonly IfcDerivedUnitEnum SHEARMODULUSUNIT = new("SHEARMODULUSUNIT");
        public static readonly IfcDerivedUnitEnum LINEARSTIFFNESSUNIT = new("LINEARSTIFFNESSUNIT");
        public static readonly IfcDerivedUnitEnum ROTATIONALSTIFFNESSUNIT = new("ROTATIONALSTIFFNESSUNIT");
        public static readonly IfcDerivedUnitEnum MODULUSOFSUBGRADEREACTIONUNIT = new("MODULUSOFSUBGRADEREACTIONUNIT");
        /// <summary>
        /// A second alphabetical run starts here with ACCELERATIONUNIT and continues to
        /// WARPINGMOMENTUNIT.
        /// </summary>
        public static readonly IfcDerivedUnitEnum ACCELERATIONUNIT = new("ACCELERATIONUNIT");
        public static readonly IfcDerivedUnitEnum CURVATUREUNIT = new("CURVATUREUNIT");
        public static readonly IfcDerivedUnitEnum HEATINGVALUEUNIT = new("HEATINGVALUEUNIT");
        public static readonly IfcDerivedUnitEnum IONCONCENTRATIONUNIT = new("IONCONCENTRATIONUNIT");
        public static readonly IfcDerivedUnitEnum LUMINOUSINTENSITYDISTRIBUTIONUNIT = new("LUMINOUSINTENSITYDISTRIBUTIONUNIT");
        public static readonly IfcDerivedUnitEnum MASSPERLENGTHUNIT = new("MASSPERLENGTHUNIT");
        public static readonly IfcDerivedUnitEnum MODULUSOFLINEARSUBGRADEREACTIONUNIT = new("MODULUSOFLINEARSUBGRADEREACTIONUNIT");
        public static readonly IfcDerivedUnitEnum MODULUSOFROTATIONALSUBGRADEREACTIONUNIT = new("MODULUSOFROTATIONALSUBGRADEREACTIONUNIT");
        public static readonly IfcDerivedUnitEnum PHUNIT = new("PHUNIT");
        public static readonly IfcDerivedUnitEnum ROTATIONALMASSUNIT = new("ROTATIONALMASSUNIT");
        public static readonly IfcDerivedUnitEnum SECTIONAREAINTEGRALUNIT = new("SECTIONAREAINTEGRALUNIT");
        public static readonly IfcDerivedUnitEnum SECTIONMODULUSUNIT = new("SECTIONMODULUSUNIT");
        public static readonly IfcDerivedUnitEnum SOUNDPOWERUNIT = new("SOUNDPOWERUNIT");
        public static readonly IfcDerivedUnitEnum SOUNDPRESSUREUNIT = new("SOUNDPRESSUREUNIT");
        public static readonly IfcDerivedUnitEnum TEMPERATUREGRADIENTUNIT = new("TEMPERATUREGRADIENTUNIT");
        public static readonly IfcDerivedUnitEnum THERMALEXPANSIONCOEFFICIENTUNIT = new("THERMALEXPANSIONCOEFFICIENTUNIT");
        public static readonly IfcDerivedUnitEnum WARPINGCONSTANTUNIT = new("WARPINGCONSTANTUNIT");
        public static readonly IfcDerivedUnitEnum WARPINGMOMENTUNIT = new("WARPINGMOMENTUNIT");
        /// <summary>
        /// The only value without the UNIT suffix; like the others, its string is exactly the field
        /// name.
        /// </summary>
        public static readonly IfcDerivedUnitEnum USERDEFINED = new("USERDEFINED");

        /// <summary>
        /// Private, so the 49 fields above are the only values that code outside the class can
        /// obtain. Adding a unit kind means adding a field here whose name and string match.
        /// </summary>
        private IfcDerivedUnitEnum(string value) : base(value) { }
    }
}
