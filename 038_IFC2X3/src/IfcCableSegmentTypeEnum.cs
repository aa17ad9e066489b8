using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCableSegmentTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcCableSegmentTypeEnum : ENUMERATION
    {
        public static readonly IfcCableSegmentTypeEnum CABLESEGMENT = new("CABLESEGMENT");
        public static readonly IfcCableSegmentTypeEnum CONDUCTORSEGMENT = new("CONDUCTORSEGMENT");
        public static readonly IfcCableSegmentTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCableSegmentTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcCableSegmentTypeEnum(string value) : base(value) { }
    }
}
