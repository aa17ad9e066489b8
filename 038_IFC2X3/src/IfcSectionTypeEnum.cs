using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSectionTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcSectionTypeEnum : ENUMERATION
    {
        public static readonly IfcSectionTypeEnum UNIFORM = new("UNIFORM");
        public static readonly IfcSectionTypeEnum TAPERED = new("TAPERED");

        private IfcSectionTypeEnum(string value) : base(value) { }
    }
}
