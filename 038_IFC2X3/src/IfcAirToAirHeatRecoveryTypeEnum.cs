/*
 * Declares the air-to-air heat-recovery values as static readonly instances of one sealed class.
 * The private constructor stops other code from adding values, so the fields below are the
 * complete set. Code can compare them by reference.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAirToAirHeatRecoveryTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcAirToAirHeatRecoveryTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Every string repeats its field's name exactly, so the long identifiers appear in files
        /// just as spelled here.
        /// </summary>
        public static readonly IfcAirToAirHeatRecoveryTypeEnum FIXEDPLATECOUNTERFLOWEXCHANGER = new("FIXEDPLATECOUNTERFLOWEXCHANGER");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum FIXEDPLATECROSSFLOWEXCHANGER = new("FIXEDPLATECROSSFLOWEXCHANGER");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum FIXEDPLATEPARALLELFLOWEXCHANGER = new("FIXEDPLATEPARALLELFLOWEXCHANGER");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum ROTARYWHEEL = new("ROTARYWHEEL");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum RUNAROUNDCOILLOOP = new("RUNAROUNDCOILLOOP");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum HEATPIPE = new("HEATPIPE");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum TWINTOWERENTHALPYRECOVERYLOOPS = new("TWINTOWERENTHALPYRECOVERYLOOPS");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum THERMOSIPHONSEALEDTUBEHEATEXCHANGERS = new("THERMOSIPHONSEALEDTUBEHEATEXCHANGERS");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum THERMOSIPHONCOILTYPEHEATEXCHANGERS = new("THERMOSIPHONCOILTYPEHEATEXCHANGERS");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so new values can only be added as fields in this class; the name goes to the
        /// ENUMERATION base unchanged.
        /// </summary>
        private IfcAirToAirHeatRecoveryTypeEnum(string value) : base(value) { }
    }
}
