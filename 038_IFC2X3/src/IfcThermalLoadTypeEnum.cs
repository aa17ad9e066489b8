using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcThermalLoadTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcThermalLoadTypeEnum : ENUMERATION
    {
        public static readonly IfcThermalLoadTypeEnum SENSIBLE = new IfcThermalLoadTypeEnum("SENSIBLE");
        public static readonly IfcThermalLoadTypeEnum LATENT = new IfcThermalLoadTypeEnum("LATENT");
        public static readonly IfcThermalLoadTypeEnum RADIANT = new IfcThermalLoadTypeEnum("RADIANT");
        public static readonly IfcThermalLoadTypeEnum NOTDEFINED = new IfcThermalLoadTypeEnum("NOTDEFINED");

        private IfcThermalLoadTypeEnum(string value) : base(value) { }
    }
}
