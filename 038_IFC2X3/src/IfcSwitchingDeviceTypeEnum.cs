using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSwitchingDeviceTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcSwitchingDeviceTypeEnum : ENUMERATION
    {
        public static readonly IfcSwitchingDeviceTypeEnum CONTACTOR = new("CONTACTOR");
        public static readonly IfcSwitchingDeviceTypeEnum EMERGENCYSTOP = new("EMERGENCYSTOP");
        public static readonly IfcSwitchingDeviceTypeEnum STARTER = new("STARTER");
        public static readonly IfcSwitchingDeviceTypeEnum SWITCHDISCONNECTOR = new("SWITCHDISCONNECTOR");
        public static readonly IfcSwitchingDeviceTypeEnum TOGGLESWITCH = new("TOGGLESWITCH");
        public static readonly IfcSwitchingDeviceTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcSwitchingDeviceTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSwitchingDeviceTypeEnum(string value) : base(value) { }
    }
}
