using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDoorPanelPositionEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcDoorPanelPositionEnum : ENUMERATION
    {
        public static readonly IfcDoorPanelPositionEnum LEFT = new("LEFT");
        public static readonly IfcDoorPanelPositionEnum MIDDLE = new("MIDDLE");
        public static readonly IfcDoorPanelPositionEnum RIGHT = new("RIGHT");
        public static readonly IfcDoorPanelPositionEnum NOTDEFINED = new("NOTDEFINED");

        private IfcDoorPanelPositionEnum(string value) : base(value) { }
    }
}
