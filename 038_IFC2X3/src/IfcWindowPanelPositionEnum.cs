using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWindowPanelPositionEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcWindowPanelPositionEnum : ENUMERATION
    {
        public static readonly IfcWindowPanelPositionEnum LEFT = new("LEFT");
        public static readonly IfcWindowPanelPositionEnum MIDDLE = new("MIDDLE");
        public static readonly IfcWindowPanelPositionEnum RIGHT = new("RIGHT");
        public static readonly IfcWindowPanelPositionEnum BOTTOM = new("BOTTOM");
        public static readonly IfcWindowPanelPositionEnum TOP = new("TOP");
        public static readonly IfcWindowPanelPositionEnum NOTDEFINED = new("NOTDEFINED");

        private IfcWindowPanelPositionEnum(string value) : base(value) { }
    }
}
