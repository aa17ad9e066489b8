using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDuctSegmentTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcDuctSegmentTypeEnum : ENUMERATION
    {
        public static readonly IfcDuctSegmentTypeEnum RIGIDSEGMENT = new("RIGIDSEGMENT");
        public static readonly IfcDuctSegmentTypeEnum FLEXIBLESEGMENT = new("FLEXIBLESEGMENT");
        public static readonly IfcDuctSegmentTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDuctSegmentTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcDuctSegmentTypeEnum(string value) : base(value) { }
    }
}
