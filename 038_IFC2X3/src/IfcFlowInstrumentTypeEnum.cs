using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFlowInstrumentTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcFlowInstrumentTypeEnum : ENUMERATION
    {
        public static readonly IfcFlowInstrumentTypeEnum PRESSUREGAUGE = new IfcFlowInstrumentTypeEnum("PRESSUREGAUGE");
        public static readonly IfcFlowInstrumentTypeEnum THERMOMETER = new IfcFlowInstrumentTypeEnum("THERMOMETER");
        public static readonly IfcFlowInstrumentTypeEnum AMMETER = new IfcFlowInstrumentTypeEnum("AMMETER");
        public static readonly IfcFlowInstrumentTypeEnum FREQUENCYMETER = new IfcFlowInstrumentTypeEnum("FREQUENCYMETER");
        public static readonly IfcFlowInstrumentTypeEnum POWERFACTORMETER = new IfcFlowInstrumentTypeEnum("POWERFACTORMETER");
        public static readonly IfcFlowInstrumentTypeEnum PHASEANGLEMETER = new IfcFlowInstrumentTypeEnum("PHASEANGLEMETER");
        public static readonly IfcFlowInstrumentTypeEnum VOLTMETER_PEAK = new IfcFlowInstrumentTypeEnum("VOLTMETER_PEAK");
        public static readonly IfcFlowInstrumentTypeEnum VOLTMETER_RMS = new IfcFlowInstrumentTypeEnum("VOLTMETER_RMS");
        public static readonly IfcFlowInstrumentTypeEnum USERDEFINED = new IfcFlowInstrumentTypeEnum("USERDEFINED");
        public static readonly IfcFlowInstrumentTypeEnum NOTDEFINED = new IfcFlowInstrumentTypeEnum("NOTDEFINED");

        private IfcFlowInstrumentTypeEnum(string value) : base(value) { }
    }
}
