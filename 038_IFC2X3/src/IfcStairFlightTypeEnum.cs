using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStairFlightTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcStairFlightTypeEnum : ENUMERATION
    {
        public static readonly IfcStairFlightTypeEnum STRAIGHT = new("STRAIGHT");
        public static readonly IfcStairFlightTypeEnum WINDER = new("WINDER");
        public static readonly IfcStairFlightTypeEnum SPIRAL = new("SPIRAL");
        public static readonly IfcStairFlightTypeEnum CURVED = new("CURVED");
        public static readonly IfcStairFlightTypeEnum FREEFORM = new("FREEFORM");
        public static readonly IfcStairFlightTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcStairFlightTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcStairFlightTypeEnum(string value) : base(value) { }
    }
}
