using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStairFlightTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcStairFlightTypeEnum : ENUMERATION
    {
        public static readonly IfcStairFlightTypeEnum STRAIGHT = new IfcStairFlightTypeEnum("STRAIGHT");
        public static readonly IfcStairFlightTypeEnum WINDER = new IfcStairFlightTypeEnum("WINDER");
        public static readonly IfcStairFlightTypeEnum SPIRAL = new IfcStairFlightTypeEnum("SPIRAL");
        public static readonly IfcStairFlightTypeEnum CURVED = new IfcStairFlightTypeEnum("CURVED");
        public static readonly IfcStairFlightTypeEnum FREEFORM = new IfcStairFlightTypeEnum("FREEFORM");
        public static readonly IfcStairFlightTypeEnum USERDEFINED = new IfcStairFlightTypeEnum("USERDEFINED");
        public static readonly IfcStairFlightTypeEnum NOTDEFINED = new IfcStairFlightTypeEnum("NOTDEFINED");

        private IfcStairFlightTypeEnum(string value) : base(value) { }
    }
}
