/*
 * Lists eighteen door style operation values, from single and double swings through sliding,
 * folding, revolving and rolling up, each a shared instance whose text is passed to the
 * ENUMERATION base. Because the constructor is private and the type sealed, these fields are the
 * whole set, and adding a value means adding a field here with matching text. Two fields given the
 * same string would be written identically, so each text must stay unique.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDoorStyleOperationEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcDoorStyleOperationEnum : ENUMERATION
    {
        /// <summary>
        /// Left and right variants are separate values with their own text, such as
        /// "SINGLE_SWING_LEFT" and "SINGLE_SWING_RIGHT".
        /// </summary>
        public static readonly IfcDoorStyleOperationEnum SINGLE_SWING_LEFT = new("SINGLE_SWING_LEFT");
        public static readonly IfcDoorStyleOperationEnum SINGLE_SWING_RIGHT = new("SINGLE_SWING_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_SINGLE_SWING = new("DOUBLE_DOOR_SINGLE_SWING");
        /// <summary>
        /// The longest text here, "DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_LEFT", is passed unchanged;
        /// this class does no shortening.
        /// </summary>
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_LEFT = new("DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_LEFT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_RIGHT = new("DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_SWING_LEFT = new("DOUBLE_SWING_LEFT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_SWING_RIGHT = new("DOUBLE_SWING_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_DOUBLE_SWING = new("DOUBLE_DOOR_DOUBLE_SWING");
        public static readonly IfcDoorStyleOperationEnum SLIDING_TO_LEFT = new("SLIDING_TO_LEFT");
        public static readonly IfcDoorStyleOperationEnum SLIDING_TO_RIGHT = new("SLIDING_TO_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_SLIDING = new("DOUBLE_DOOR_SLIDING");
        public static readonly IfcDoorStyleOperationEnum FOLDING_TO_LEFT = new("FOLDING_TO_LEFT");
        public static readonly IfcDoorStyleOperationEnum FOLDING_TO_RIGHT = new("FOLDING_TO_RIGHT");
        public static readonly IfcDoorStyleOperationEnum DOUBLE_DOOR_FOLDING = new("DOUBLE_DOOR_FOLDING");
        public static readonly IfcDoorStyleOperationEnum REVOLVING = new("REVOLVING");
        public static readonly IfcDoorStyleOperationEnum ROLLINGUP = new("ROLLINGUP");
        public static readonly IfcDoorStyleOperationEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDoorStyleOperationEnum NOTDEFINED = new("NOTDEFINED");

        private IfcDoorStyleOperationEnum(string value) : base(value) { }
    }
}
