/*
 * Holds ten flow instrument kinds as fixed shared instances, each passing to ENUMERATION the exact
 * text that stands for it in a file, which is kept for both writing and reading.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFlowInstrumentTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcFlowInstrumentTypeEnum : ENUMERATION
    {
        public static readonly IfcFlowInstrumentTypeEnum PRESSUREGAUGE = new("PRESSUREGAUGE");
        public static readonly IfcFlowInstrumentTypeEnum THERMOMETER = new("THERMOMETER");
        public static readonly IfcFlowInstrumentTypeEnum AMMETER = new("AMMETER");
        public static readonly IfcFlowInstrumentTypeEnum FREQUENCYMETER = new("FREQUENCYMETER");
        public static readonly IfcFlowInstrumentTypeEnum POWERFACTORMETER = new("POWERFACTORMETER");
        public static readonly IfcFlowInstrumentTypeEnum PHASEANGLEMETER = new("PHASEANGLEMETER");
        /// <summary>
        /// The underscore is part of the stored text, so this value appears in a file as
        /// .VOLTMETER_PEAK.
        /// </summary>
        public static readonly IfcFlowInstrumentTypeEnum VOLTMETER_PEAK = new("VOLTMETER_PEAK");
        public static readonly IfcFlowInstrumentTypeEnum VOLTMETER_RMS = new("VOLTMETER_RMS");
        public static readonly IfcFlowInstrumentTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcFlowInstrumentTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so outside code can only use the listed fields and cannot add a kind.
        /// </summary>
        private IfcFlowInstrumentTypeEnum(string value) : base(value) { }
    }
}
