using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProfileTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcProfileTypeEnum : ENUMERATION
    {
        public static readonly IfcProfileTypeEnum CURVE = new("CURVE");
        public static readonly IfcProfileTypeEnum AREA = new("AREA");

        private IfcProfileTypeEnum(string value) : base(value) { }
    }
}
