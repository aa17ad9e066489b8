/*
 * Defines eleven distribution point functions, from alarm and control panels to switchboards and
 * motor control centres, each one static readonly instance created with its name for the
 * ENUMERATION base; the private constructor keeps the set fixed to these fields.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricDistributionPointFunctionEnum: each value is one shared instance,
    /// written as .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcElectricDistributionPointFunctionEnum : ENUMERATION
    {
        public static readonly IfcElectricDistributionPointFunctionEnum ALARMPANEL = new("ALARMPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum CONSUMERUNIT = new("CONSUMERUNIT");
        public static readonly IfcElectricDistributionPointFunctionEnum CONTROLPANEL = new("CONTROLPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum DISTRIBUTIONBOARD = new("DISTRIBUTIONBOARD");
        public static readonly IfcElectricDistributionPointFunctionEnum GASDETECTORPANEL = new("GASDETECTORPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum INDICATORPANEL = new("INDICATORPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum MIMICPANEL = new("MIMICPANEL");
        /// <summary>
        /// The text uses the spelling "MOTORCONTROLCENTRE" exactly as the field does, and a value
        /// must be referenced with that spelling.
        /// </summary>
        public static readonly IfcElectricDistributionPointFunctionEnum MOTORCONTROLCENTRE = new("MOTORCONTROLCENTRE");
        public static readonly IfcElectricDistributionPointFunctionEnum SWITCHBOARD = new("SWITCHBOARD");
        public static readonly IfcElectricDistributionPointFunctionEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcElectricDistributionPointFunctionEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Called only from the initializers above, so other code cannot make a value beyond these
        /// eleven.
        /// </summary>
        private IfcElectricDistributionPointFunctionEnum(string value) : base(value) { }
    }
}
