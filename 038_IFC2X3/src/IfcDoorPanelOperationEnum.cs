using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDoorPanelOperationEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDoorPanelOperationEnum : ENUMERATION
    {
        public static readonly IfcDoorPanelOperationEnum SWINGING = new IfcDoorPanelOperationEnum("SWINGING");
        public static readonly IfcDoorPanelOperationEnum DOUBLE_ACTING = new IfcDoorPanelOperationEnum("DOUBLE_ACTING");
        public static readonly IfcDoorPanelOperationEnum SLIDING = new IfcDoorPanelOperationEnum("SLIDING");
        public static readonly IfcDoorPanelOperationEnum FOLDING = new IfcDoorPanelOperationEnum("FOLDING");
        public static readonly IfcDoorPanelOperationEnum REVOLVING = new IfcDoorPanelOperationEnum("REVOLVING");
        public static readonly IfcDoorPanelOperationEnum ROLLINGUP = new IfcDoorPanelOperationEnum("ROLLINGUP");
        public static readonly IfcDoorPanelOperationEnum USERDEFINED = new IfcDoorPanelOperationEnum("USERDEFINED");
        public static readonly IfcDoorPanelOperationEnum NOTDEFINED = new IfcDoorPanelOperationEnum("NOTDEFINED");

        private IfcDoorPanelOperationEnum(string value) : base(value) { }
    }
}
