using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricDistributionPointFunctionEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcElectricDistributionPointFunctionEnum : ENUMERATION
    {
        public static readonly IfcElectricDistributionPointFunctionEnum ALARMPANEL = new IfcElectricDistributionPointFunctionEnum("ALARMPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum CONSUMERUNIT = new IfcElectricDistributionPointFunctionEnum("CONSUMERUNIT");
        public static readonly IfcElectricDistributionPointFunctionEnum CONTROLPANEL = new IfcElectricDistributionPointFunctionEnum("CONTROLPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum DISTRIBUTIONBOARD = new IfcElectricDistributionPointFunctionEnum("DISTRIBUTIONBOARD");
        public static readonly IfcElectricDistributionPointFunctionEnum GASDETECTORPANEL = new IfcElectricDistributionPointFunctionEnum("GASDETECTORPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum INDICATORPANEL = new IfcElectricDistributionPointFunctionEnum("INDICATORPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum MIMICPANEL = new IfcElectricDistributionPointFunctionEnum("MIMICPANEL");
        public static readonly IfcElectricDistributionPointFunctionEnum MOTORCONTROLCENTRE = new IfcElectricDistributionPointFunctionEnum("MOTORCONTROLCENTRE");
        public static readonly IfcElectricDistributionPointFunctionEnum SWITCHBOARD = new IfcElectricDistributionPointFunctionEnum("SWITCHBOARD");
        public static readonly IfcElectricDistributionPointFunctionEnum USERDEFINED = new IfcElectricDistributionPointFunctionEnum("USERDEFINED");
        public static readonly IfcElectricDistributionPointFunctionEnum NOTDEFINED = new IfcElectricDistributionPointFunctionEnum("NOTDEFINED");

        private IfcElectricDistributionPointFunctionEnum(string value) : base(value) { }
    }
}
