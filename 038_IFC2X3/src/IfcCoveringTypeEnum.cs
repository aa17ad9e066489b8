using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCoveringTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCoveringTypeEnum : ENUMERATION
    {
        public static readonly IfcCoveringTypeEnum CEILING = new IfcCoveringTypeEnum("CEILING");
        public static readonly IfcCoveringTypeEnum FLOORING = new IfcCoveringTypeEnum("FLOORING");
        public static readonly IfcCoveringTypeEnum CLADDING = new IfcCoveringTypeEnum("CLADDING");
        public static readonly IfcCoveringTypeEnum ROOFING = new IfcCoveringTypeEnum("ROOFING");
        public static readonly IfcCoveringTypeEnum INSULATION = new IfcCoveringTypeEnum("INSULATION");
        public static readonly IfcCoveringTypeEnum MEMBRANE = new IfcCoveringTypeEnum("MEMBRANE");
        public static readonly IfcCoveringTypeEnum SLEEVING = new IfcCoveringTypeEnum("SLEEVING");
        public static readonly IfcCoveringTypeEnum WRAPPING = new IfcCoveringTypeEnum("WRAPPING");
        public static readonly IfcCoveringTypeEnum USERDEFINED = new IfcCoveringTypeEnum("USERDEFINED");
        public static readonly IfcCoveringTypeEnum NOTDEFINED = new IfcCoveringTypeEnum("NOTDEFINED");

        private IfcCoveringTypeEnum(string value) : base(value) { }
    }
}
