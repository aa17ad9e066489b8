using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFlowMeterTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcFlowMeterTypeEnum : ENUMERATION
    {
        public static readonly IfcFlowMeterTypeEnum ELECTRICMETER = new IfcFlowMeterTypeEnum("ELECTRICMETER");
        public static readonly IfcFlowMeterTypeEnum ENERGYMETER = new IfcFlowMeterTypeEnum("ENERGYMETER");
        public static readonly IfcFlowMeterTypeEnum FLOWMETER = new IfcFlowMeterTypeEnum("FLOWMETER");
        public static readonly IfcFlowMeterTypeEnum GASMETER = new IfcFlowMeterTypeEnum("GASMETER");
        public static readonly IfcFlowMeterTypeEnum OILMETER = new IfcFlowMeterTypeEnum("OILMETER");
        public static readonly IfcFlowMeterTypeEnum WATERMETER = new IfcFlowMeterTypeEnum("WATERMETER");
        public static readonly IfcFlowMeterTypeEnum USERDEFINED = new IfcFlowMeterTypeEnum("USERDEFINED");
        public static readonly IfcFlowMeterTypeEnum NOTDEFINED = new IfcFlowMeterTypeEnum("NOTDEFINED");

        private IfcFlowMeterTypeEnum(string value) : base(value) { }
    }
}
