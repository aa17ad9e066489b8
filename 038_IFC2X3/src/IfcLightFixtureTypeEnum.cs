using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLightFixtureTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcLightFixtureTypeEnum : ENUMERATION
    {
        public static readonly IfcLightFixtureTypeEnum POINTSOURCE = new("POINTSOURCE");
        public static readonly IfcLightFixtureTypeEnum DIRECTIONSOURCE = new("DIRECTIONSOURCE");
        public static readonly IfcLightFixtureTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcLightFixtureTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcLightFixtureTypeEnum(string value) : base(value) { }
    }
}
