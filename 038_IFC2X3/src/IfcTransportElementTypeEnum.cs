using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTransportElementTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcTransportElementTypeEnum : ENUMERATION
    {
        public static readonly IfcTransportElementTypeEnum ELEVATOR = new("ELEVATOR");
        public static readonly IfcTransportElementTypeEnum ESCALATOR = new("ESCALATOR");
        public static readonly IfcTransportElementTypeEnum MOVINGWALKWAY = new("MOVINGWALKWAY");
        public static readonly IfcTransportElementTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcTransportElementTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcTransportElementTypeEnum(string value) : base(value) { }
    }
}
