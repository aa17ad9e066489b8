/*
 * Holds eight ramp arrangements, from a single straight run to a spiral, as a closed set. The
 * sealed class with a private constructor yields only these static instances, and each one hands
 * its identifier text to the base.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRampTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcRampTypeEnum : ENUMERATION
    {
        public static readonly IfcRampTypeEnum STRAIGHT_RUN_RAMP = new("STRAIGHT_RUN_RAMP");
        public static readonly IfcRampTypeEnum TWO_STRAIGHT_RUN_RAMP = new("TWO_STRAIGHT_RUN_RAMP");
        public static readonly IfcRampTypeEnum QUARTER_TURN_RAMP = new("QUARTER_TURN_RAMP");
        public static readonly IfcRampTypeEnum TWO_QUARTER_TURN_RAMP = new("TWO_QUARTER_TURN_RAMP");
        public static readonly IfcRampTypeEnum HALF_TURN_RAMP = new("HALF_TURN_RAMP");
        public static readonly IfcRampTypeEnum SPIRAL_RAMP = new("SPIRAL_RAMP");
        /// <summary>
        /// USERDEFINED covers a layout outside the six listed shapes, and NOTDEFINED marks one left
        /// unset.
        /// </summary>
        public static readonly IfcRampTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcRampTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcRampTypeEnum(string value) : base(value) { }
    }
}
