using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRampFlightTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcRampFlightTypeEnum : ENUMERATION
    {
        public static readonly IfcRampFlightTypeEnum STRAIGHT = new("STRAIGHT");
        public static readonly IfcRampFlightTypeEnum SPIRAL = new("SPIRAL");
        public static readonly IfcRampFlightTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcRampFlightTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcRampFlightTypeEnum(string value) : base(value) { }
    }
}
