using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPipeSegmentTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcPipeSegmentTypeEnum : ENUMERATION
    {
        public static readonly IfcPipeSegmentTypeEnum FLEXIBLESEGMENT = new("FLEXIBLESEGMENT");
        public static readonly IfcPipeSegmentTypeEnum RIGIDSEGMENT = new("RIGIDSEGMENT");
        public static readonly IfcPipeSegmentTypeEnum GUTTER = new("GUTTER");
        public static readonly IfcPipeSegmentTypeEnum SPOOL = new("SPOOL");
        public static readonly IfcPipeSegmentTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcPipeSegmentTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcPipeSegmentTypeEnum(string value) : base(value) { }
    }
}
