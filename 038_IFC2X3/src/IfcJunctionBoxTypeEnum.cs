using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcJunctionBoxTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcJunctionBoxTypeEnum : ENUMERATION
    {
        public static readonly IfcJunctionBoxTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcJunctionBoxTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcJunctionBoxTypeEnum(string value) : base(value) { }
    }
}
