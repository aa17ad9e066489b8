using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricFlowStorageDeviceTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcElectricFlowStorageDeviceTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricFlowStorageDeviceTypeEnum BATTERY = new IfcElectricFlowStorageDeviceTypeEnum("BATTERY");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum CAPACITORBANK = new IfcElectricFlowStorageDeviceTypeEnum("CAPACITORBANK");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum HARMONICFILTER = new IfcElectricFlowStorageDeviceTypeEnum("HARMONICFILTER");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum INDUCTORBANK = new IfcElectricFlowStorageDeviceTypeEnum("INDUCTORBANK");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum UPS = new IfcElectricFlowStorageDeviceTypeEnum("UPS");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum USERDEFINED = new IfcElectricFlowStorageDeviceTypeEnum("USERDEFINED");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum NOTDEFINED = new IfcElectricFlowStorageDeviceTypeEnum("NOTDEFINED");

        private IfcElectricFlowStorageDeviceTypeEnum(string value) : base(value) { }
    }
}
