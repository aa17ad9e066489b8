using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDoorStyleOperationEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDoorStyleOperationEnum : ENUMERATION
    {
        public static readonly IfcDoorStyleOperationEnum SINGLE_SWING_LEFT = new IfcDoorStyleOperationEnum("SINGLE_SWING_LEFT");
        public static readonly IfcDoorStyleOperationEnum SINGLE_SWING_RIGHT = new IfcDoorStyleOperationEnum("SINGLE_SWING_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_SINGLE_SWING = new IfcDoorStyleOperationEnum("DOUBLE_DOOR_SINGLE_SWING");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_LEFT = new IfcDoorStyleOperationEnum("DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_LEFT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_RIGHT = new IfcDoorStyleOperationEnum("DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_SWING_LEFT = new IfcDoorStyleOperationEnum("DOUBLE_SWING_LEFT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_SWING_RIGHT = new IfcDoorStyleOperationEnum("DOUBLE_SWING_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_DOUBLE_SWING = new IfcDoorStyleOperationEnum("DOUBLE_DOOR_DOUBLE_SWING");
        public static readonly IfcDoorStyleOperationEnum SLIDING_TO_LEFT = new IfcDoorStyleOperationEnum("SLIDING_TO_LEFT");
        public static readonly IfcDoorStyleOperationEnum SLIDING_TO_RIGHT = new IfcDoorStyleOperationEnum("SLIDING_TO_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_SLIDING = new IfcDoorStyleOperationEnum("DOUBLE_DOOR_SLIDING");
        public static readonly IfcDoorStyleOperationEnum FOLDING_TO_LEFT = new IfcDoorStyleOperationEnum("FOLDING_TO_LEFT");
        public static readonly IfcDoorStyleOperationEnum FOLDING_TO_RIGHT = new IfcDoorStyleOperationEnum("FOLDING_TO_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_FOLDING = new IfcDoorStyleOperationEnum("DOUBLE_DOOR_FOLDING");
        public static readonly IfcDoorStyleOperationEnum REVOLVING = new IfcDoorStyleOperationEnum("REVOLVING");
        public static readonly IfcDoorStyleOperationEnum ROLLINGUP = new IfcDoorStyleOperationEnum("ROLLINGUP");
        public static readonly IfcDoorStyleOperationEnum USERDEFINED = new IfcDoorStyleOperationEnum("USERDEFINED");
        public static readonly IfcDoorStyleOperationEnum NOTDEFINED = new IfcDoorStyleOperationEnum("NOTDEFINED");

        private IfcDoorStyleOperationEnum(string value) : base(value) { }
    }
}
