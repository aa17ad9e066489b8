/*
 * Holds seven storage device kinds as shared instances, each created once on first use of the type
 * with its name given to the ENUMERATION base.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricFlowStorageDeviceTypeEnum: each value is one shared instance, written
    /// as .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcElectricFlowStorageDeviceTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricFlowStorageDeviceTypeEnum BATTERY = new("BATTERY");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum CAPACITORBANK = new("CAPACITORBANK");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum HARMONICFILTER = new("HARMONICFILTER");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum INDUCTORBANK = new("INDUCTORBANK");
        /// <summary>
        /// Acronyms are kept as plain capitals, so this value carries "UPS" and is written as .UPS.
        /// </summary>
        public static readonly IfcElectricFlowStorageDeviceTypeEnum UPS = new("UPS");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcElectricFlowStorageDeviceTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so the seven fields are the whole set.
        /// </summary>
        private IfcElectricFlowStorageDeviceTypeEnum(string value) : base(value) { }
    }
}
