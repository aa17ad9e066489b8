using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCableCarrierSegmentTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcCableCarrierSegmentTypeEnum : ENUMERATION
    {
        public static readonly IfcCableCarrierSegmentTypeEnum CABLELADDERSEGMENT = new("CABLELADDERSEGMENT");
        public static readonly IfcCableCarrierSegmentTypeEnum CABLETRAYSEGMENT = new("CABLETRAYSEGMENT");
        public static readonly IfcCableCarrierSegmentTypeEnum CABLETRUNKINGSEGMENT = new("CABLETRUNKINGSEGMENT");
        public static readonly IfcCableCarrierSegmentTypeEnum CONDUITSEGMENT = new("CONDUITSEGMENT");
        public static readonly IfcCableCarrierSegmentTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCableCarrierSegmentTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcCableCarrierSegmentTypeEnum(string value) : base(value) { }
    }
}
