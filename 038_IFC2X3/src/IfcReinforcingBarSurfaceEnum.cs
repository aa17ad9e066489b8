using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcReinforcingBarSurfaceEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcReinforcingBarSurfaceEnum : ENUMERATION
    {
        public static readonly IfcReinforcingBarSurfaceEnum PLAIN = new("PLAIN");
        public static readonly IfcReinforcingBarSurfaceEnum TEXTURED = new("TEXTURED");

        private IfcReinforcingBarSurfaceEnum(string value) : base(value) { }
    }
}
