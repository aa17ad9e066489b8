using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTransportElementTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcTransportElementTypeEnum : ENUMERATION
    {
        public static readonly IfcTransportElementTypeEnum ELEVATOR = new IfcTransportElementTypeEnum("ELEVATOR");
        public static readonly IfcTransportElementTypeEnum ESCALATOR = new IfcTransportElementTypeEnum("ESCALATOR");
        public static readonly IfcTransportElementTypeEnum MOVINGWALKWAY = new IfcTransportElementTypeEnum("MOVINGWALKWAY");
        public static readonly IfcTransportElementTypeEnum USERDEFINED = new IfcTransportElementTypeEnum("USERDEFINED");
        public static readonly IfcTransportElementTypeEnum NOTDEFINED = new IfcTransportElementTypeEnum("NOTDEFINED");

        private IfcTransportElementTypeEnum(string value) : base(value) { }
    }
}
