using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRampTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcRampTypeEnum : ENUMERATION
    {
        public static readonly IfcRampTypeEnum STRAIGHT_RUN_RAMP = new IfcRampTypeEnum("STRAIGHT_RUN_RAMP");
        public static readonly IfcRampTypeEnum TWO_STRAIGHT_RUN_RAMP = new IfcRampTypeEnum("TWO_STRAIGHT_RUN_RAMP");
        public static readonly IfcRampTypeEnum QUARTER_TURN_RAMP = new IfcRampTypeEnum("QUARTER_TURN_RAMP");
        public static readonly IfcRampTypeEnum TWO_QUARTER_TURN_RAMP = new IfcRampTypeEnum("TWO_QUARTER_TURN_RAMP");
        public static readonly IfcRampTypeEnum HALF_TURN_RAMP = new IfcRampTypeEnum("HALF_TURN_RAMP");
        public static readonly IfcRampTypeEnum SPIRAL_RAMP = new IfcRampTypeEnum("SPIRAL_RAMP");
        public static readonly IfcRampTypeEnum USERDEFINED = new IfcRampTypeEnum("USERDEFINED");
        public static readonly IfcRampTypeEnum NOTDEFINED = new IfcRampTypeEnum("NOTDEFINED");

        private IfcRampTypeEnum(string value) : base(value) { }
    }
}
