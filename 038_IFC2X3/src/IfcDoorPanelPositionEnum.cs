using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDoorPanelPositionEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDoorPanelPositionEnum : ENUMERATION
    {
        public static readonly IfcDoorPanelPositionEnum LEFT = new IfcDoorPanelPositionEnum("LEFT");
        public static readonly IfcDoorPanelPositionEnum MIDDLE = new IfcDoorPanelPositionEnum("MIDDLE");
        public static readonly IfcDoorPanelPositionEnum RIGHT = new IfcDoorPanelPositionEnum("RIGHT");
        public static readonly IfcDoorPanelPositionEnum NOTDEFINED = new IfcDoorPanelPositionEnum("NOTDEFINED");

        private IfcDoorPanelPositionEnum(string value) : base(value) { }
    }
}
