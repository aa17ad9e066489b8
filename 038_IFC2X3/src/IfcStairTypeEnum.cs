/*
 * Lists the sixteen stair kinds as shared instances of a sealed class whose only constructor is
 * private. Each value a caller holds is one of these fields, and adding a stair kind means adding
 * a field here.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStairTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcStairTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Underscores belong to the token: the string passed to the base is written unchanged
        /// between dots, e.g. .STRAIGHT_RUN_STAIR. It must match the field name letter for letter
        /// to be read back under the same name.
        /// </summary>
        public static readonly IfcStairTypeEnum STRAIGHT_RUN_STAIR = new("STRAIGHT_RUN_STAIR");
        public static readonly IfcStairTypeEnum TWO_STRAIGHT_RUN_STAIR = new("TWO_STRAIGHT_RUN_STAIR");
        public static readonly IfcStairTypeEnum QUARTER_WINDING_STAIR = new("QUARTER_WINDING_STAIR");
        public static readonly IfcStairTypeEnum QUARTER_TURN_STAIR = new("QUARTER_TURN_STAIR");
        public static readonly IfcStairTypeEnum HALF_WINDING_STAIR = new("HALF_WINDING_STAIR");
        public static readonly IfcStairTypeEnum HALF_TURN_STAIR = new("HALF_TURN_STAIR");
        public static readonly IfcStairTypeEnum TWO_QUARTER_WINDING_STAIR = new("TWO_QUARTER_WINDING_STAIR");
        public static readonly IfcStairTypeEnum TWO_QUARTER_TURN_STAIR = new("TWO_QUARTER_TURN_STAIR");
        public static readonly IfcStairTypeEnum THREE_QUARTER_WINDING_STAIR = new("THREE_QUARTER_WINDING_STAIR");
        public static readonly IfcStairTypeEnum THREE_QUARTER_TURN_STAIR = new("THREE_QUARTER_TURN_STAIR");
        public static readonly IfcStairTypeEnum SPIRAL_STAIR = new("SPIRAL_STAIR");
        public static readonly IfcStairTypeEnum DOUBLE_RETURN_STAIR = new("DOUBLE_RETURN_STAIR");
        public static readonly IfcStairTypeEnum CURVED_RUN_STAIR = new("CURVED_RUN_STAIR");
        public static readonly IfcStairTypeEnum TWO_CURVED_RUN_STAIR = new("TWO_CURVED_RUN_STAIR");
        public static readonly IfcStairTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcStairTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// The static fields are set in the order written, the first time the class is used.
        /// </summary>
        private IfcStairTypeEnum(string value) : base(value) { }
    }
}
