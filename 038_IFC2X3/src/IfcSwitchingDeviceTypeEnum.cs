using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSwitchingDeviceTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcSwitchingDeviceTypeEnum : ENUMERATION
    {
        public static readonly IfcSwitchingDeviceTypeEnum CONTACTOR = new IfcSwitchingDeviceTypeEnum("CONTACTOR");
        public static readonly IfcSwitchingDeviceTypeEnum EMERGENCYSTOP = new IfcSwitchingDeviceTypeEnum("EMERGENCYSTOP");
        public static readonly IfcSwitchingDeviceTypeEnum STARTER = new IfcSwitchingDeviceTypeEnum("STARTER");
        public static readonly IfcSwitchingDeviceTypeEnum SWITCHDISCONNECTOR = new IfcSwitchingDeviceTypeEnum("SWITCHDISCONNECTOR");
        public static readonly IfcSwitchingDeviceTypeEnum TOGGLESWITCH = new IfcSwitchingDeviceTypeEnum("TOGGLESWITCH");
        public static readonly IfcSwitchingDeviceTypeEnum USERDEFINED = new IfcSwitchingDeviceTypeEnum("USERDEFINED");
        public static readonly IfcSwitchingDeviceTypeEnum NOTDEFINED = new IfcSwitchingDeviceTypeEnum("NOTDEFINED");

        private IfcSwitchingDeviceTypeEnum(string value) : base(value) { }
    }
}
