using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcThermalLoadTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcThermalLoadTypeEnum : ENUMERATION
    {
        public static readonly IfcThermalLoadTypeEnum SENSIBLE = new("SENSIBLE");
        public static readonly IfcThermalLoadTypeEnum LATENT = new("LATENT");
        public static readonly IfcThermalLoadTypeEnum RADIANT = new("RADIANT");
        public static readonly IfcThermalLoadTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcThermalLoadTypeEnum(string value) : base(value) { }
    }
}
