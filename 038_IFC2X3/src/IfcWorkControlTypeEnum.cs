using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWorkControlTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcWorkControlTypeEnum : ENUMERATION
    {
        public static readonly IfcWorkControlTypeEnum ACTUAL = new("ACTUAL");
        public static readonly IfcWorkControlTypeEnum BASELINE = new("BASELINE");
        public static readonly IfcWorkControlTypeEnum PLANNED = new("PLANNED");
        public static readonly IfcWorkControlTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcWorkControlTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcWorkControlTypeEnum(string value) : base(value) { }
    }
}
