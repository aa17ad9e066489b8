using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDuctSegmentTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDuctSegmentTypeEnum : ENUMERATION
    {
        public static readonly IfcDuctSegmentTypeEnum RIGIDSEGMENT = new IfcDuctSegmentTypeEnum("RIGIDSEGMENT");
        public static readonly IfcDuctSegmentTypeEnum FLEXIBLESEGMENT = new IfcDuctSegmentTypeEnum("FLEXIBLESEGMENT");
        public static readonly IfcDuctSegmentTypeEnum USERDEFINED = new IfcDuctSegmentTypeEnum("USERDEFINED");
        public static readonly IfcDuctSegmentTypeEnum NOTDEFINED = new IfcDuctSegmentTypeEnum("NOTDEFINED");

        private IfcDuctSegmentTypeEnum(string value) : base(value) { }
    }
}
