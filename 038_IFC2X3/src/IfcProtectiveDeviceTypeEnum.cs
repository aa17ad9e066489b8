using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProtectiveDeviceTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcProtectiveDeviceTypeEnum : ENUMERATION
    {
        public static readonly IfcProtectiveDeviceTypeEnum FUSEDISCONNECTOR = new IfcProtectiveDeviceTypeEnum("FUSEDISCONNECTOR");
        public static readonly IfcProtectiveDeviceTypeEnum CIRCUITBREAKER = new IfcProtectiveDeviceTypeEnum("CIRCUITBREAKER");
        public static readonly IfcProtectiveDeviceTypeEnum EARTHFAILUREDEVICE = new IfcProtectiveDeviceTypeEnum("EARTHFAILUREDEVICE");
        public static readonly IfcProtectiveDeviceTypeEnum RESIDUALCURRENTCIRCUITBREAKER = new IfcProtectiveDeviceTypeEnum("RESIDUALCURRENTCIRCUITBREAKER");
        public static readonly IfcProtectiveDeviceTypeEnum RESIDUALCURRENTSWITCH = new IfcProtectiveDeviceTypeEnum("RESIDUALCURRENTSWITCH");
        public static readonly IfcProtectiveDeviceTypeEnum VARISTOR = new IfcProtectiveDeviceTypeEnum("VARISTOR");
        public static readonly IfcProtectiveDeviceTypeEnum USERDEFINED = new IfcProtectiveDeviceTypeEnum("USERDEFINED");
        public static readonly IfcProtectiveDeviceTypeEnum NOTDEFINED = new IfcProtectiveDeviceTypeEnum("NOTDEFINED");

        private IfcProtectiveDeviceTypeEnum(string value) : base(value) { }
    }
}
