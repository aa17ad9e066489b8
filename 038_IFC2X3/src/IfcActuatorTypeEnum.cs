using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcActuatorTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcActuatorTypeEnum : ENUMERATION
    {
        public static readonly IfcActuatorTypeEnum ELECTRICACTUATOR = new("ELECTRICACTUATOR");
        public static readonly IfcActuatorTypeEnum HANDOPERATEDACTUATOR = new("HANDOPERATEDACTUATOR");
        public static readonly IfcActuatorTypeEnum HYDRAULICACTUATOR = new("HYDRAULICACTUATOR");
        public static readonly IfcActuatorTypeEnum PNEUMATICACTUATOR = new("PNEUMATICACTUATOR");
        public static readonly IfcActuatorTypeEnum THERMOSTATICACTUATOR = new("THERMOSTATICACTUATOR");
        public static readonly IfcActuatorTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcActuatorTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcActuatorTypeEnum(string value) : base(value) { }
    }
}
