using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTankTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcTankTypeEnum : ENUMERATION
    {
        public static readonly IfcTankTypeEnum PREFORMED = new("PREFORMED");
        public static readonly IfcTankTypeEnum SECTIONAL = new("SECTIONAL");
        public static readonly IfcTankTypeEnum EXPANSION = new("EXPANSION");
        public static readonly IfcTankTypeEnum PRESSUREVESSEL = new("PRESSUREVESSEL");
        public static readonly IfcTankTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcTankTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcTankTypeEnum(string value) : base(value) { }
    }
}
