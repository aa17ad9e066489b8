using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWindowPanelPositionEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcWindowPanelPositionEnum : ENUMERATION
    {
        public static readonly IfcWindowPanelPositionEnum LEFT = new IfcWindowPanelPositionEnum("LEFT");
        public static readonly IfcWindowPanelPositionEnum MIDDLE = new IfcWindowPanelPositionEnum("MIDDLE");
        public static readonly IfcWindowPanelPositionEnum RIGHT = new IfcWindowPanelPositionEnum("RIGHT");
        public static readonly IfcWindowPanelPositionEnum BOTTOM = new IfcWindowPanelPositionEnum("BOTTOM");
        public static readonly IfcWindowPanelPositionEnum TOP = new IfcWindowPanelPositionEnum("TOP");
        public static readonly IfcWindowPanelPositionEnum NOTDEFINED = new IfcWindowPanelPositionEnum("NOTDEFINED");

        private IfcWindowPanelPositionEnum(string value) : base(value) { }
    }
}
