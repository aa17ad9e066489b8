using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTankTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcTankTypeEnum : ENUMERATION
    {
        public static readonly IfcTankTypeEnum PREFORMED = new IfcTankTypeEnum("PREFORMED");
        public static readonly IfcTankTypeEnum SECTIONAL = new IfcTankTypeEnum("SECTIONAL");
        public static readonly IfcTankTypeEnum EXPANSION = new IfcTankTypeEnum("EXPANSION");
        public static readonly IfcTankTypeEnum PRESSUREVESSEL = new IfcTankTypeEnum("PRESSUREVESSEL");
        public static readonly IfcTankTypeEnum USERDEFINED = new IfcTankTypeEnum("USERDEFINED");
        public static readonly IfcTankTypeEnum NOTDEFINED = new IfcTankTypeEnum("NOTDEFINED");

        private IfcTankTypeEnum(string value) : base(value) { }
    }
}
