using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCableCarrierSegmentTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCableCarrierSegmentTypeEnum : ENUMERATION
    {
        public static readonly IfcCableCarrierSegmentTypeEnum CABLELADDERSEGMENT = new IfcCableCarrierSegmentTypeEnum("CABLELADDERSEGMENT");
        public static readonly IfcCableCarrierSegmentTypeEnum CABLETRAYSEGMENT = new IfcCableCarrierSegmentTypeEnum("CABLETRAYSEGMENT");
        public static readonly IfcCableCarrierSegmentTypeEnum CABLETRUNKINGSEGMENT = new IfcCableCarrierSegmentTypeEnum("CABLETRUNKINGSEGMENT");
        public static readonly IfcCableCarrierSegmentTypeEnum CONDUITSEGMENT = new IfcCableCarrierSegmentTypeEnum("CONDUITSEGMENT");
        public static readonly IfcCableCarrierSegmentTypeEnum USERDEFINED = new IfcCableCarrierSegmentTypeEnum("USERDEFINED");
        public static readonly IfcCableCarrierSegmentTypeEnum NOTDEFINED = new IfcCableCarrierSegmentTypeEnum("NOTDEFINED");

        private IfcCableCarrierSegmentTypeEnum(string value) : base(value) { }
    }
}
