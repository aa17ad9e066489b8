using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLogicalOperatorEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcLogicalOperatorEnum : ENUMERATION
    {
        public static readonly IfcLogicalOperatorEnum LOGICALAND = new("LOGICALAND");
        public static readonly IfcLogicalOperatorEnum LOGICALOR = new("LOGICALOR");

        private IfcLogicalOperatorEnum(string value) : base(value) { }
    }
}
