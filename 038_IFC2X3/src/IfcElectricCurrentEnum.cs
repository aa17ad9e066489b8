using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricCurrentEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcElectricCurrentEnum : ENUMERATION
    {
        public static readonly IfcElectricCurrentEnum ALTERNATING = new("ALTERNATING");
        public static readonly IfcElectricCurrentEnum DIRECT = new("DIRECT");
        public static readonly IfcElectricCurrentEnum NOTDEFINED = new("NOTDEFINED");

        private IfcElectricCurrentEnum(string value) : base(value) { }
    }
}
