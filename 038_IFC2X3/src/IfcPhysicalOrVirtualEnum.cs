using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPhysicalOrVirtualEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcPhysicalOrVirtualEnum : ENUMERATION
    {
        public static readonly IfcPhysicalOrVirtualEnum PHYSICAL = new("PHYSICAL");
        public static readonly IfcPhysicalOrVirtualEnum VIRTUAL = new("VIRTUAL");
        public static readonly IfcPhysicalOrVirtualEnum NOTDEFINED = new("NOTDEFINED");

        private IfcPhysicalOrVirtualEnum(string value) : base(value) { }
    }
}
