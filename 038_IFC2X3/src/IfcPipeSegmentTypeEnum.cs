using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPipeSegmentTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcPipeSegmentTypeEnum : ENUMERATION
    {
        public static readonly IfcPipeSegmentTypeEnum FLEXIBLESEGMENT = new IfcPipeSegmentTypeEnum("FLEXIBLESEGMENT");
        public static readonly IfcPipeSegmentTypeEnum RIGIDSEGMENT = new IfcPipeSegmentTypeEnum("RIGIDSEGMENT");
        public static readonly IfcPipeSegmentTypeEnum GUTTER = new IfcPipeSegmentTypeEnum("GUTTER");
        public static readonly IfcPipeSegmentTypeEnum SPOOL = new IfcPipeSegmentTypeEnum("SPOOL");
        public static readonly IfcPipeSegmentTypeEnum USERDEFINED = new IfcPipeSegmentTypeEnum("USERDEFINED");
        public static readonly IfcPipeSegmentTypeEnum NOTDEFINED = new IfcPipeSegmentTypeEnum("NOTDEFINED");

        private IfcPipeSegmentTypeEnum(string value) : base(value) { }
    }
}
