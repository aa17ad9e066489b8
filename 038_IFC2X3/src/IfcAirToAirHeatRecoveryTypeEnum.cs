using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAirToAirHeatRecoveryTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcAirToAirHeatRecoveryTypeEnum : ENUMERATION
    {
        public static readonly IfcAirToAirHeatRecoveryTypeEnum FIXEDPLATECOUNTERFLOWEXCHANGER = new IfcAirToAirHeatRecoveryTypeEnum("FIXEDPLATECOUNTERFLOWEXCHANGER");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum FIXEDPLATECROSSFLOWEXCHANGER = new IfcAirToAirHeatRecoveryTypeEnum("FIXEDPLATECROSSFLOWEXCHANGER");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum FIXEDPLATEPARALLELFLOWEXCHANGER = new IfcAirToAirHeatRecoveryTypeEnum("FIXEDPLATEPARALLELFLOWEXCHANGER");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum ROTARYWHEEL = new IfcAirToAirHeatRecoveryTypeEnum("ROTARYWHEEL");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum RUNAROUNDCOILLOOP = new IfcAirToAirHeatRecoveryTypeEnum("RUNAROUNDCOILLOOP");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum HEATPIPE = new IfcAirToAirHeatRecoveryTypeEnum("HEATPIPE");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum TWINTOWERENTHALPYRECOVERYLOOPS = new IfcAirToAirHeatRecoveryTypeEnum("TWINTOWERENTHALPYRECOVERYLOOPS");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum THERMOSIPHONSEALEDTUBEHEATEXCHANGERS = new IfcAirToAirHeatRecoveryTypeEnum("THERMOSIPHONSEALEDTUBEHEATEXCHANGERS");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum THERMOSIPHONCOILTYPEHEATEXCHANGERS = new IfcAirToAirHeatRecoveryTypeEnum("THERMOSIPHONCOILTYPEHEATEXCHANGERS");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum USERDEFINED = new IfcAirToAirHeatRecoveryTypeEnum("USERDEFINED");
        public static readonly IfcAirToAirHeatRecoveryTypeEnum NOTDEFINED = new IfcAirToAirHeatRecoveryTypeEnum("NOTDEFINED");

        private IfcAirToAirHeatRecoveryTypeEnum(string value) : base(value) { }
    }
}
