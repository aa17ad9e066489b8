using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcActuatorTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcActuatorTypeEnum : ENUMERATION
    {
        public static readonly IfcActuatorTypeEnum ELECTRICACTUATOR = new IfcActuatorTypeEnum("ELECTRICACTUATOR");
        public static readonly IfcActuatorTypeEnum HANDOPERATEDACTUATOR = new IfcActuatorTypeEnum("HANDOPERATEDACTUATOR");
        public static readonly IfcActuatorTypeEnum HYDRAULICACTUATOR = new IfcActuatorTypeEnum("HYDRAULICACTUATOR");
        public static readonly IfcActuatorTypeEnum PNEUMATICACTUATOR = new IfcActuatorTypeEnum("PNEUMATICACTUATOR");
        public static readonly IfcActuatorTypeEnum THERMOSTATICACTUATOR = new IfcActuatorTypeEnum("THERMOSTATICACTUATOR");
        public static readonly IfcActuatorTypeEnum USERDEFINED = new IfcActuatorTypeEnum("USERDEFINED");
        public static readonly IfcActuatorTypeEnum NOTDEFINED = new IfcActuatorTypeEnum("NOTDEFINED");

        private IfcActuatorTypeEnum(string value) : base(value) { }
    }
}
