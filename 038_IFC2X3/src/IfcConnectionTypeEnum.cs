using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcConnectionTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcConnectionTypeEnum : ENUMERATION
    {
        public static readonly IfcConnectionTypeEnum ATPATH = new("ATPATH");
        public static readonly IfcConnectionTypeEnum ATSTART = new("ATSTART");
        public static readonly IfcConnectionTypeEnum ATEND = new("ATEND");
        public static readonly IfcConnectionTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcConnectionTypeEnum(string value) : base(value) { }
    }
}
