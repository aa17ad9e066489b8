using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLightFixtureTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcLightFixtureTypeEnum : ENUMERATION
    {
        public static readonly IfcLightFixtureTypeEnum POINTSOURCE = new IfcLightFixtureTypeEnum("POINTSOURCE");
        public static readonly IfcLightFixtureTypeEnum DIRECTIONSOURCE = new IfcLightFixtureTypeEnum("DIRECTIONSOURCE");
        public static readonly IfcLightFixtureTypeEnum USERDEFINED = new IfcLightFixtureTypeEnum("USERDEFINED");
        public static readonly IfcLightFixtureTypeEnum NOTDEFINED = new IfcLightFixtureTypeEnum("NOTDEFINED");

        private IfcLightFixtureTypeEnum(string value) : base(value) { }
    }
}
